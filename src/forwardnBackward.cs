/*
 * Runs a helicopter's engine from touch-control input. Fire2 flips the static engStart flag, and
 * each physics step turns that flag into rotor spin, engine sound, Fire3/Fire1 climb and descent,
 * and the on/off image of the reload zone. Update also pauses the game and shows a video ad on the
 * first pause. Start must run first, because it fetches that zone and the Player-tagged parent.
 */
using UnityEngine;
using UnityEngine.Advertisements;



public class forwardnBackward : MonoBehaviour
{
	public const int STICK_WALK		= 0;
	public const int STICK_MOVE		= 1;
	
	public const int ZONE_FIRE		= 0;
	public const int ZONE_ZOOM		= 1;
	public const int ZONE_RELOAD	= 2;
	public const int ZONE_AIM		= 3;
	public const int ZONE_PAUSE		= 4;
	
	public Texture2D pressedOn;
	public Texture2D pressedOff;
	public GUIStyle pauseT;
	public Rect pauseRec;
	public TouchController ctrl;
	float speed = 100.0f;
	float nextFire1;
	float nextFire2;
	
	public GameObject rotor;
	private int rotorSpeed;
	
	public GameObject parent;
	/// <summary>
	/// The flag is static, so every instance shares one engine state, and Start resets it to off.
	/// </summary>
	public static bool engStart;
	
	private bool gamepause;
	private bool soundOn;
	
	private int count;
	private TouchZone eng;
	private bool once;


	
	// Use this for initialization
	void Start () {
		once = true;
		Advertisement.Initialize("UNITY_ADS_GAME_ID", false);
		soundOn = false; 
		engStart = false;
		gamepause = false;
		// The reload zone doubles as the engine button, and its pressed and released images show
		// the on/off state.
		eng = ctrl.GetZone( ZONE_RELOAD );
		parent = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {

		if (CFInput.GetButtonDown ("Fire2") && Time.time > nextFire2) {
			engStart = !engStart ;

				}
				
				

if (CFInput.GetButton("Pause"))
				{	if(once){
					if(HZVideoAd.isAvailable("default"))
					{
					print("check");
					HZVideoAd.show("default");
					// The flag is cleared only after an ad is shown, so if no ad is available, the
					// next pause tries again.
					once = false;
				}
					}


					
					GameOverGUI.pause = true;
					gamepause = true;
				audio.Pause();				
				// With timeScale at 0, FixedUpdate stops running, so the rotor and movement freeze
				// while paused.
				Time.timeScale = 0;
				}
				
				// Resume is detected only when GameOverGUI.pause has gone false, and audio
				// restarts only when game sound is enabled and the engine sound was playing.
				if(gamepause==true && GameOverGUI.pause==false && MenuGUI.soundGameGlobal==true)
				{
				if(soundOn)
				audio.Play();
				gamepause = false;
				}

		            
        }
	
	void FixedUpdate()
	{
	// The rotor turns rotorSpeed degrees per second times the step length, for example 1000 × 0.02
	// = 20 degrees per step.
	rotor.transform.Rotate(Vector3.up * (rotorSpeed * Time.deltaTime));

		if(!GameOverGUI.levelComplete && !GameOverGUI.gameOverCheck)
		{
		if(engStart){		
			rotorSpeed = 1000;
				
			
				
				if(soundOn ==false && MenuGUI.soundGameGlobal)
				{
					audio.Play();
					soundOn = true;
				}
			
			// Climb and descent move the parent a fixed 0.5 units per physics step along its local
			// up axis.
			if(CFInput.GetButton ("Fire3") && Time.time > nextFire2){
				
			parent.transform.Translate(0,0.5f,0);
			
			    }
			
			if(CFInput.GetButton ("Fire1") && Time.time > nextFire1){
			parent.transform.Translate(0,-0.5f,0);
			}
			
			eng.pressedImg = pressedOn;
			eng.releasedImg = pressedOn;
			
			}
			
			
			else if(!engStart)
			{
			rotorSpeed = 0;
			
			 	
		
			if(soundOn)
				{
					audio.Pause();
					soundOn = false;
				}
			
			if(eng.pressedImg)
			{
				
			eng.pressedImg = pressedOff;
			eng.releasedImg = pressedOff;
			}
			}
		}
			
			if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)){
		Application.LoadLevel("menu");
	}
			
			
	}
	
	void OnGUI()
	{
	}

	public bool getEngStart()
	{
		return engStart;
	}
}
