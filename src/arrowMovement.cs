/*
 * Every frame, this finds the helicopter named "heliN" for the current sceneManager.sceneNumber
 * and turns this object toward it. With smoothRotation on, it eases toward the target's direction.
 * Otherwise it snaps straight at it. The helicopter's own up vector is used as the up direction,
 * so the object rolls along with it.
 */
using UnityEngine;

public class arrowMovement : MonoBehaviour {
    private GameObject point;
    public Transform target;
    public float distance;
    public float height=0.5f;
    public float damping=5.0f;
    /// <summary>
    /// Choosing false makes lookRotation snap with LookAt instead of easing with Slerp.
    /// </summary>
    public bool smoothRotation=true;
    public bool followBehind=true;
    /// <summary>
    /// The Slerp fraction per frame is deltaTime * rotationDamping. At 60 fps with the default 10,
    /// that is 0.0167 * 10 ≈ 0.17, so about a sixth of the remaining angle is closed each frame.
    /// Quaternion.Slerp clamps any fraction above 1, which makes the turn instant.
    /// </summary>
    public float rotationDamping=10.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (sceneManager.sceneNumber == 1)
		{
			
			// GameObject.Find returns null once the helicopter is destroyed, for example by
			// HeliDetection on collision. In that case no rotation happens that frame.
			if((GameObject.Find("heli1"))!=null){
			    target = GameObject.Find("heli1").transform;
				lookRotation ();
			}
			
		}
		
		if (sceneManager.sceneNumber == 2)
		{
			if((GameObject.Find("heli2"))!=null){
				target =GameObject.Find("heli2").transform;
				lookRotation ();
			}
		}
		
		if (sceneManager.sceneNumber == 3)
		{
			if((GameObject.Find("heli3"))!=null){
				target =GameObject.Find("heli3").transform;
				lookRotation ();
			}
			
		}
		
		if (sceneManager.sceneNumber == 4)
		{
			if((GameObject.Find("heli4"))!=null){
				target =GameObject.Find("heli4").transform;
				lookRotation ();
			}
			
		}
		
		if (sceneManager.sceneNumber == 5)
		{
	
			if((GameObject.Find("heli5"))!=null){
				target =GameObject.Find("heli5").transform;
				lookRotation ();
			}
			
		}
		
		if (sceneManager.sceneNumber == 6)
		{
			if((GameObject.Find("heli6"))!=null){
				target =GameObject.Find("heli6").transform;
				lookRotation ();
			}
			
	
		}
		
		if (sceneManager.sceneNumber == 7)
		{
			if((GameObject.Find("heli7"))!=null){
				target =GameObject.Find("heli7").transform;
				lookRotation ();
			}
			
		}
		
		if (sceneManager.sceneNumber == 8)
		{
			if((GameObject.Find("heli8"))!=null){
				
				target =GameObject.Find("heli8").transform;
				lookRotation ();
			}
		}
		
		if (sceneManager.sceneNumber == 9)
		{
			if((GameObject.Find("heli9"))!=null){
				target =GameObject.Find("heli9").transform;
				lookRotation ();
			}
			
		}
		if (sceneManager.sceneNumber == 10)
		{
			if((GameObject.Find("heli10"))!=null){
				target =GameObject.Find("heli10").transform;
				lookRotation ();
			}	
		}
		if (sceneManager.sceneNumber == 11)
		{
			
			if((GameObject.Find("heli11"))!=null){
			}
		}
		
		if (sceneManager.sceneNumber == 12)
		{

			if((GameObject.Find("heli12"))!=null){
			}
		}
    }
	
	void FixedUpdate(){
	
	}
	
	void lookRotation(){
	
		 if (smoothRotation)
            {
                // The look direction runs from this object to the target, so the rotation depends
                // only on their relative positions and on target.up.
                Quaternion rotation = Quaternion.LookRotation (target.position - transform.position, target.up);
                transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * rotationDamping);
            }
            else
            {
				// LookAt turns the object fully in one step, so rotationDamping has no effect on
				// this path.
				transform.LookAt (target, target.up);
            }
        
	}
}
