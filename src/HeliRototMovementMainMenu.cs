using UnityEngine;

public class HeliRototMovementMainMenu : MonoBehaviour {
	public GameObject rotor;
	
	private float rotorSpeed = 1000f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Frame-rate independent spin about local Y: 1000 degrees per second, about 2.8 turns.
		rotor.transform.Rotate(Vector3.up * rotorSpeed *Time.deltaTime); //y axis rotation 
		
	}
}
