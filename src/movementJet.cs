/*
 * Turns stick input into tilt angles for the Player-tagged parent and for this object, and handles
 * crashing or landing on collision. Horizontal input builds a roll that also yaws the parent, and
 * Vertical input builds a pitch that drives forward speed. Both ease back toward zero when the
 * stick is released. Movement applies only while forwardnBackward.engStart is set and neither
 * GameOverGUI flag is raised.
 */
using UnityEngine;



public class movementJet : MonoBehaviour
{
	public float XaxisMove;
	public float YaxisMove;
	public float horizontalSpeed = 2.0F;
	public float verticalSpeed = 2.0F;
	public Vector3 position;
	private float speed = 5.0f;
	public GameObject parent;
	public GameObject explosion;
	private Vector3 rot;
	private bool rotationFlag=true;
	private bool rotationFlag1=true;
	public AudioClip clip;
	
	
	
	private float native_height = 800;
    private float native_width = 1280;
	
	 public Texture2D gameOverT;
	public Rect gameOverR;
	void Start()
	{
		rotationFlag=true;
		
		parent = GameObject.FindGameObjectWithTag ("Player");
		
		 if(rotationFlag1==true){
		rot.x = parent.transform.eulerAngles.x;
		rot.y = parent.transform.eulerAngles.y;
		rot.z = parent.transform.eulerAngles.z;
		
		rotationFlag1 = false;
			 }
	}
	void Update()
	{
		
	}
	
	float wX;
	float hY;
	void FixedUpdate()
	{
		// Each step adds a tenth of the axis value, and the totals are then clamped to ±25 and
		// ±15.
		XaxisMove += CFInput.GetAxis("Horizontal")/10;
		YaxisMove += CFInput.GetAxis("Vertical")/10;
		
		if(XaxisMove > 180) XaxisMove -= 360;
    	if(YaxisMove > 180) YaxisMove -= 360;
		
		XaxisMove = Mathf.Clamp(XaxisMove,-25,25);
		YaxisMove = Mathf.Clamp(YaxisMove,-15,15);
		
		// With the stick centred, each step moves the tilt a deltaTime fraction toward zero, so 20
		// becomes 20 − 20 × 0.02 = 19.6.
		if(CFInput.GetAxis("Horizontal")==0 && XaxisMove!=0) 
		{
		 XaxisMove = Mathf.Lerp (XaxisMove, 0, 1*Time.deltaTime);
		}
		
		if(CFInput.GetAxis("Vertical")==0 && YaxisMove!=0) 
		{
		YaxisMove = Mathf.Lerp (YaxisMove, 0, 1*Time.deltaTime);
		}
		
			if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)){
		Application.LoadLevel("menu");
	}
		

		
		if(!GameOverGUI.levelComplete && !GameOverGUI.gameOverCheck)
		{
		if(forwardnBackward.engStart)
		{
		
		parent.transform.eulerAngles = new Vector3(parent.transform.eulerAngles.x, (parent.transform.eulerAngles.y + (XaxisMove/20)),-XaxisMove);
		
		transform.eulerAngles = new Vector3(-YaxisMove, transform.eulerAngles.y, transform.eulerAngles.z);
	
		// Forward speed follows pitch, so a pitch of 15 gives 15 × 0.02 × 5 = 1.5 units per step.
		parent.transform.position += parent.transform.forward * YaxisMove*Time.deltaTime*speed;
		
		
		
		}
		
		
		}
		
	}
	
	void OnCollisionEnter(Collision other)
	{
		if(GameOverGUI.gameOverCheck) return;
		// Any contact with an object not tagged heliLanding counts as a crash, and the early
		// return above prevents a second crash.
		if( other.transform.tag != "heliLanding")
		{
			
		if(MenuGUI.soundGameGlobal){	
        audio.clip = clip;
		audio.Play();
		audio.loop = false;
		}
	    GameObject explosionClone = Instantiate(explosion,transform.position, Quaternion.identity) as GameObject;
			
	    
	    GameOverGUI.gameOverCheck = true;
	    
		Destroy(gameObject,5);
		Destroy(explosionClone,10);
		}
		
	  else  if(other.transform.tag == "heliLanding")
	  {   
	   	GameOverGUI.levelComplete=true;
	  }
	  
	 }
}
