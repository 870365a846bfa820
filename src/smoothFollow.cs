/*
 * Moves this object toward a point set in the target's local space, height units above it and
 * distance units behind it, or in front when followBehind is off. It eases there by damping each
 * physics step and turns to face the target, either smoothly or at once.
 */
using UnityEngine;



public class smoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height = 0.5f;
	
	
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public bool followBehind = true;
	public float rotationDamping = 10.0f;
	
	
	
	private GameObject playerPoint;
	
	void Start()
	{
	}
	
	void Update()
	{
		
	}
	void FixedUpdate()
	{
		 if (target != null)
        {
            Vector3 wantedPosition;
            if (followBehind)
                wantedPosition = target.TransformPoint(0, height, -distance);
            else
                wantedPosition = target.TransformPoint(0, height, distance);

            // Lerping by deltaTime × damping closes a fixed share of the gap each step, 0.02 × 5 =
            // 10%.
            transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);

            if (smoothRotation)
            {
                Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
                transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
            }
            else transform.LookAt(target, target.up);
        }
	}
}
