using UnityEngine;

public class CameraRotation : MonoBehaviour {
	
	public Transform target;
	public float speed = 1.0f;
	public float distance = 5.0f;
	public float angle = 4f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (target);
		// After LookAt, local right is sideways to the target, so this step circles it, speed units
		// per second.
		transform.Translate (Vector3.right * speed * Time.deltaTime);
	}
}
