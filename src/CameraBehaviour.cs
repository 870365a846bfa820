/*
 * Keeps the camera at its starting offset from the player, easing toward that spot after each
 * frame's movement and always turning to face the player.
 */
using UnityEngine;

public class CameraBehaviour : MonoBehaviour {
	
	public GameObject player;
	Vector3 offset;
	public float damping = 1.0f;
	public bool smoothRotation = true;
	public bool followBehind = true;
	public float rotationDamping = 10.0f;
	
	
	// Use this for initialization
	void Start () 
	{
		offset = transform.position - player.transform.position;
	}
	
	// Update is called once per frame
	
	void Update()
	{
	}
	
	void LateUpdate () 
	{
		Vector3 desiredPosition = player.transform.position + offset;
		// The blend fraction is deltaTime times damping, so at 60 fps with damping 1 each frame
		// closes about a sixtieth of the remaining gap.
		transform.position = Vector3.Lerp( transform.position, desiredPosition, Time.deltaTime * damping );
		transform.LookAt( player.transform );
		
	}
}
