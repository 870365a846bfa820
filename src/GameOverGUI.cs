/*
 * Draws the game-over, level-complete, pause and quit screens with immediate-mode GUI, scaled from
 * a 1280x800 layout. The static gameOverCheck, levelComplete and pause flags are shared across
 * instances. Update counts a five-second timer down while either end flag is set and then latches
 * the matching panel flag. OnGUI reads these flags on every GUI event to draw boxes and buttons
 * that load scenes, resume play or quit. The quit confirmation opens from the pause screen's quit
 * button.
 */
using UnityEngine;

public class GameOverGUI : MonoBehaviour {
	
	//gameover
	public GUIStyle gameOverT;
	public Rect gameOverR;
	
	public GUIStyle restartT;
	public Rect restRec;
	
	public GUIStyle mainMenuT;
	public Rect  mainMenuRec;
	
	//level complete
	public GUIStyle complete;
	public Rect completeR;

	public GUIStyle nextT;
	public Rect nextR;
	
	//pause
	public GUIStyle resumeT;
	public Rect resumeR;
	
	public GUIStyle quitT;
	public Rect quitR;
	
	//quit panel
	public GUIStyle quitPT;
	public Rect quitPR;
	
	public GUIStyle yesT;
	public Rect yesR;
	
	public GUIStyle noT;
	public Rect noR;
	
	/// <summary>
	/// Set by the pause screen's quit button and cleared by the No button.
	/// </summary>
	private bool quitPanel = false;
	
	//gui
	public GUIStyle pauseT;
	public Rect pauseR;

	public bool adToggle;
	
	public GameObject playerSound;
	
	public GameObject control;
	
	
	#region GameOverCheck
	public static bool gameOverCheck;
	public static bool levelComplete;
	public static bool pause;
	
	bool gOverGUI;
	bool levelGui;
	#endregion
	
	float wX;
	float hY;
	
	float native_height = 800f;
	float native_width = 1280f;
	
	float timer = 5f;
	
	void Start ()
	{
		quitPanel = false;
		adToggle = true;

		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		
		gOverGUI = false;
		gameOverCheck = false;
		
		levelGui = false;
		levelComplete = false;
	}
	
	void Update ()
	{
		
	if(gameOverCheck)
		{
			timer -= Time.deltaTime;
			
			// Once the timer reaches zero the panel flag stays true, so the panel keeps drawing
			// from then on.
			if(timer <= 0)
			{
			gOverGUI = true;
			}
			
		}
		
	if(levelComplete)
		{
			timer -= Time.deltaTime ;
			
			if(timer <= 0)
			{
			levelGui = true;
			}
		}
	}
	
	void OnGUI ()
	{
	
		
		// Scale factors map the 1280x800 design rects to the real screen; on a 1920x1080 screen wX
		// is 1.5 and hY is 1.35.
		wX = Screen.width/native_width;
		hY = Screen.height/native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0,0,0), Quaternion.identity,new Vector3(wX, hY,1)); 

		
	#region Gameover
		if(gOverGUI)
		{
			// adToggle is cleared only after a show, so OnGUI keeps checking availability until an
			// ad is ready, and then shows at most one.
			if(adToggle && HZInterstitialAd.isAvailable("default"))
			{
			HZInterstitialAd.show("default");
			adToggle = false;
			}
			Destroy(control);
			
			GUI.Box (gameOverR, string.Empty, gameOverT);
			
			if(GUI.Button (restRec, string.Empty, restartT))
			{
				Application.LoadLevel("menu");
			}
			
			if(GUI.Button(mainMenuRec, string.Empty, mainMenuT))
			{
				Application.LoadLevel("MainMenu1");
			}
		}
	#endregion
	#region level complete
		if(levelGui)
		{
			
			if(adToggle && HZInterstitialAd.isAvailable("default"))
			{
			HZInterstitialAd.show("default");
			adToggle = false;
			}
			playerSound.audio.Pause();
			Destroy(control);
			Time.timeScale = 1;
			
			GUI.Box(completeR, string.Empty, complete);
			
			if (GUI.Button(restRec, string.Empty, restartT))
				{
				Application.LoadLevel("menu");
				}
					
			if(GUI.Button(mainMenuRec, string.Empty, mainMenuT))
				{
					Application.LoadLevel("MainMenu1");
				}				
					
			if(GUI.Button(nextR, string.Empty, nextT))
				{
					Application.LoadLevel("menu");
				}	
		}	
	#endregion
	#region pause
		if(pause)
		{
			GUI.Box(pauseR, string.Empty, pauseT);
			
			if(pause == true)
			{
				// control stays hidden while pause is set; Resume turns it back on and sets
				// timeScale to 1.
				control.SetActive(false);
			}
			
			if(GUI.Button(resumeR, string.Empty, resumeT))
			{
				pause = false;
				control.SetActive(true);
				Time.timeScale = 1;
				
			}
			
			if(GUI.Button(quitR, string.Empty, quitT))
			{
				quitPanel = true;
			}
		}
	#endregion
	#region quit panel
		// Drawn after the pause box, so it appears on top of it.
		if(quitPanel)
		{
			GUI.Box(quitPR, string.Empty, quitPT);
			
			if(GUI.Button(yesR, string.Empty, yesT))
			{
				Application.Quit();
			}
			
			if(GUI.Button(noR, string.Empty, noT))
			{
				quitPanel = false;
			}
		}
	#endregion

	}
}
