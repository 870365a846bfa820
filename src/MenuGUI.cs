/*
 * This draws the main menu with immediate-mode GUI. Start initialises two ad services, prefetches
 * a video ad, and marks sound as on. OnGUI scales a 1280x800 layout to the screen. It handles the
 * start, sound, instructions and more-games buttons, and quits on the Android back key.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MenuGUI : MonoBehaviour
{
    
	public bool adToggle;

    public GUIStyle qT;
    public Rect quitR;

    public GUIStyle yT;
    public Rect yR;

    public GUIStyle nT;
    public Rect nR;

	/// <summary>
	/// This is static so other components such as MainMenu can read and flip it. It mirrors whether
	/// this menu's AudioSource is playing.
	/// </summary>
	public static bool soundGameGlobal;

	public Rect backR;
	public GUIStyle backT;
	
    public Rect startR;
    public GUIStyle startT;

    public Rect instructionR;
    public GUIStyle instructionT;

    public Rect instructionPR;
    public GUIStyle instructionPT;

    public Rect soundR;
    public GUIStyle soundT;

	public Rect moreGamesR;
	public GUIStyle moreGamesT;

    private float wX;
    private float hY;
    private float native_height=800;
    private float native_width=1280;
    /// <summary>
    /// Because this persists across OnGUI calls, the instructions panel stays open until its back
    /// button is pressed.
    /// </summary>
    private bool instruc;

	// Use this for initialization
	void Start ()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		soundGameGlobal = true;
		adToggle = true;
        
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

        // Initialize the ad chunk and prepare it for the user..

        HZVideoAd.fetch("default");

        instruc = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
     

	}
	

    void OnGUI()
    {
        wX = Screen.width / native_width;
        hY = Screen.height / native_height;

       
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wX, hY, 1));
        
        
        if (GUI.Button(startR, "", startT))
        {
			Application.LoadLevel("menu");
        }

        if (GUI.Button(soundR, "", soundT))
        {

            // The toggle is decided by the AudioSource's actual state, not by soundGameGlobal, so
            // the flag is resynchronised on each press.
            if (audio.isPlaying)
            {
                audio.Pause();
                soundGameGlobal = false;
            }

            else
            {

                soundGameGlobal = true;
                audio.Play();
            }
        }

        if (GUI.Button(instructionR, "", instructionT))
        {

            instruc = true;
        }

        if (instruc)
        {

            // The panel is drawn after the main buttons, so it appears on top of them. Its back
            // button sets instruc to false, which hides it from the next pass.
            GUI.Box(instructionPR, "", instructionPT);
            if (GUI.Button(backR, "", backT))
            {

                instruc = false;
            }
        }

        if (GUI.Button(moreGamesR, "", moreGamesT))
        {

			Application.OpenURL("https://play.google.com/store/search?q=examplegamestudio");
        }


        if (Application.platform == RuntimePlatform.Android)
        {

            if (Input.GetKey(KeyCode.Escape))
            {
                // Application.Quit does nothing in the editor and only takes effect in a build.
                Application.Quit();
            }
        }



    }
    
}
