/*
 * This draws an immediate-mode level-select screen of twelve level buttons over a background,
 * scaled from a 1280x800 layout to the real screen. Level 1's button is always drawn. Levels 2 to
 * 12 get a button only when their PlayerPrefs key "Level N" holds N. Otherwise a lock texture is
 * drawn in its place. A click stores the level in the static selectedLevel and loads "scene1". On
 * Android, the back key returns to "MainMenu1".
 */
using UnityEngine;

public class LevelGUI : MonoBehaviour
{
    
    /// <summary>
    /// This is static, so it outlives the scene change done by Application.LoadLevel.
    /// LoadLevel.selectedLevel reads and writes this same field.
    /// </summary>
    public static int selectedLevel;
    /// <summary>
    /// These rects are in the 1280x800 design space, not in pixels. The suffix is one less than the
    /// level, so PlayR1/PlayStyle1 is the button for level 2, and PlayR is level 1.
    /// </summary>
    public Rect PlayR;
    public GUIStyle PlayStyle;
    public Rect PlayR1;
    public GUIStyle PlayStyle1;
    public Rect PlayR2;
    public GUIStyle PlayStyle2;
    public Rect PlayR3;
    public GUIStyle PlayStyle3;
    public Rect PlayR4;
    public GUIStyle PlayStyle4;
    public Rect PlayR5;
    public GUIStyle PlayStyle5;
    public Rect PlayR6;
    public GUIStyle PlayStyle6;
    public Rect PlayR7;
    public GUIStyle PlayStyle7;
    public Rect PlayR8;
    public GUIStyle PlayStyle8;
    public Rect PlayR9;
    public GUIStyle PlayStyle9;
    public Rect PlayR10;
    public GUIStyle PlayStyle10;
    public Rect PlayR11;
    public GUIStyle PlayStyle11;

    public Rect BackgroundR;
    public Texture2D BackgroundText;

    /// <summary>
    /// lockRk/lockTextk is drawn in place of the level k+1 button while that level is locked, so it
    /// usually shares PlayRk's area.
    /// </summary>
    public Rect lockR1;
    public Texture2D lockText1;

    public Rect lockR2;
    public Texture2D lockText2;

    public Rect lockR3;
    public Texture2D lockText3;

    public Rect lockR4;
    public Texture2D lockText4;

    public Rect lockR5;
    public Texture2D lockText5;

    public Rect lockR6;
    public Texture2D lockText6;

    public Rect lockR7;
    public Texture2D lockText7;

    public Rect lockR8;
    public Texture2D lockText8;

    public Rect lockR9;
    public Texture2D lockText9;

    public Rect lockR10;
    public Texture2D lockText10;

    public Rect lockR11;
    public Texture2D lockText11;

    private float wX;
    private float hY;
    /// <summary>
    /// This is the design resolution. OnGUI divides the screen size by it to get the scale factors.
    /// On a 1920x1080 screen, wX = 1.5 and hY = 1.35, so a rect at x = 100 is drawn at x = 150.
    /// </summary>
    private float native_height = 800;
    private float native_width = 1280;



    // Use this for initialization
    void Start()
    {

        // Level 1 has no other place where its key is written on this screen, so it is set on
        // every Start.
        PlayerPrefs.SetInt("Level 1", 1);
        

    }

    void Update()
    {


        if (Application.platform == RuntimePlatform.Android)
        {

            // On Android the hardware back button arrives as KeyCode.Escape.
            if (Input.GetKey(KeyCode.Escape))
            { 

                Application.LoadLevel("MainMenu1");
            }
        }
            


    }




    void OnGUI()
    {
        // The scale is recomputed on every OnGUI call, so it follows resolution changes. Because x
        // and y scale separately, the layout stretches when the aspect ratio differs from 16:10.
        wX = Screen.width / native_width;
        hY = Screen.height / native_height;

        // GUI.matrix applies to every GUI call that follows in this pass, so all rects below are
        // given in design units.
        GUI.matrix =  Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wX, hY, 1));
       

        GUI.DrawTexture(BackgroundR, BackgroundText);



        // GUI.Button returns true only on the event pass that completes a click. On every other
        // pass it just draws.
        if (GUI.Button(PlayR, "", PlayStyle))
        {

            // Every level reuses the same scene; only selectedLevel tells it which level to set up.
            selectedLevel = 1;



            Application.LoadLevel("scene1");

        }



        else
        {

        }




        // PlayerPrefs.GetInt returns 0 for a key that was never written, so a level that has not
        // been unlocked fails this test and shows its lock.
        if (PlayerPrefs.GetInt("Level 2") == 2)
        {
            if (GUI.Button(PlayR1, "", PlayStyle1))
            {

                selectedLevel = 2;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            // The lock is only a texture, so a locked level has no clickable area.
            GUI.DrawTexture(lockR1, lockText1);
        }
        if (PlayerPrefs.GetInt("Level 3") == 3)
        {
            if (GUI.Button(PlayR2, "", PlayStyle2))
            {

                selectedLevel = 3;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR2, lockText2);
        }
        if (PlayerPrefs.GetInt("Level 4") == 4)
        {
            if (GUI.Button(PlayR3, "", PlayStyle3))
            {

                selectedLevel = 4;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR3, lockText3);
        }
        if (PlayerPrefs.GetInt("Level 5") == 5)
        {
            if (GUI.Button(PlayR4, "", PlayStyle4))
            {

                selectedLevel = 5;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR4, lockText4);
        }

        if (PlayerPrefs.GetInt("Level 6") == 6)
        {
            if (GUI.Button(PlayR5, "", PlayStyle5))
            {

                selectedLevel = 6;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR5, lockText5);
        }

        if (PlayerPrefs.GetInt("Level 7") == 7)
        {
            if (GUI.Button(PlayR6, "", PlayStyle6))
            {

                selectedLevel = 7;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR6, lockText6);
        }

        if (PlayerPrefs.GetInt("Level 8") == 8)
        {
            if (GUI.Button(PlayR7, "", PlayStyle7))
            {

                selectedLevel = 8;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR7, lockText7);
        }

        if (PlayerPrefs.GetInt("Level 9") == 9)
        {
            if (GUI.Button(PlayR8, "", PlayStyle8))
            {

                selectedLevel = 9;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR8, lockText8);
        }

        if (PlayerPrefs.GetInt("Level 10") == 10)
        {
            if (GUI.Button(PlayR9, "", PlayStyle9))
            {

                selectedLevel = 10;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR9, lockText9);
        }

        if (PlayerPrefs.GetInt("Level 11") == 11)
        {
            if (GUI.Button(PlayR10, "", PlayStyle10))
            {

                selectedLevel = 11;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR10, lockText10);
        }

        // This key is written by HeliDetection when scene 11 or scene 12 is finished.
        if (PlayerPrefs.GetInt("Level 12") == 12)
        {
            if (GUI.Button(PlayR11, "", PlayStyle11))
            {

                selectedLevel = 12;


                Application.LoadLevel("scene1");

            }
        }



        else
        {

            GUI.DrawTexture(lockR11, lockText11);


        }



    }

}
