using UnityEngine;

public class CollisionDetection : MonoBehaviour {
	

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnCollisionEnter( Collision other)
	{
		// Unity only calls this when at least one side has a non-kinematic Rigidbody.
		Debug.Log( other.gameObject.tag);

	}
}
