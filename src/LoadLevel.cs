/*
 * This drives a sprite-based level select. Every frame it reads the twelve "Level N" PlayerPrefs
 * keys and, for levels 2 to 12, switches on either the locked (L) or unlocked (U) sprite of that
 * level. The public loadLevelN methods store the chosen level in the shared static selectedLevel
 * and load "scene1". Start resets the choice to level 1 and writes level 1's key. Update depends
 * on the order of its branches: later branches overwrite what earlier ones set.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour {
    
	/// <summary>
	/// The chosen level, kept in LevelGUI.selectedLevel, which sceneManager reads after "scene1"
	/// loads.
	/// </summary>
	public static int selectedLevel { get { return LevelGUI.selectedLevel; } set { LevelGUI.selectedLevel = value; } }

    /// <summary>
    /// spriteLk and spriteUk are the locked and unlocked images for level k. Level 1 has no pair,
    /// because it is never shown as locked.
    /// </summary>
    public UISprite spriteL2;
    public UISprite spriteU2;

    public UISprite spriteL3;
    public UISprite spriteU3;

    public UISprite spriteL4;
    public UISprite spriteU4;


    public UISprite spriteL5;
    public UISprite spriteU5;

    public UISprite spriteL6;
    public UISprite spriteU6;

    public UISprite spriteL7;
    public UISprite spriteU7;

    public UISprite spriteL8;
    public UISprite spriteU8;

    public UISprite spriteL9;
    public UISprite spriteU9;

    public UISprite spriteL10;
    public UISprite spriteU10;

    public UISprite spriteL11;
    public UISprite spriteU11;

    public UISprite spriteL12;
    public UISprite spriteU12;

	/// <summary>
	/// These hold the key values read in the latest Update. They are refreshed every frame, so keys
	/// written elsewhere show up on the next frame.
	/// </summary>
	int check1;
	int check2;
	int check3;
	int check4;
	int check5;
	int check6;
	int check7;
	int check8;
	int check9;
	int check10;
	int check11;
	int check12;


	// Use this for initialization
	void Start () {
		
		// Start resets the choice to level 1, so a stale value from an earlier visit is discarded.
		selectedLevel = 1;
        
        PlayerPrefs.SetInt("Level 1", 1);
        
       
	    
	}
	
	// Update is called once per frame
	void Update () {

		// A key that was never written reads as 0, which matches no branch below.
		check1 = PlayerPrefs.GetInt("Level 1");
		check2 = PlayerPrefs.GetInt("Level 2");
		check3 = PlayerPrefs.GetInt("Level 3");
		check4 = PlayerPrefs.GetInt("Level 4");
		check5 = PlayerPrefs.GetInt("Level 5");
		check6 = PlayerPrefs.GetInt("Level 6");
		check7 = PlayerPrefs.GetInt("Level 7");
		check8 = PlayerPrefs.GetInt("Level 8");
		check9 = PlayerPrefs.GetInt("Level 9");
		check10 = PlayerPrefs.GetInt("Level 10");
		check11 = PlayerPrefs.GetInt("Level 11");
		check12 = PlayerPrefs.GetInt("Level 12");

        // Level 1's key is set in Start, so this branch first shows every level locked. Levels are
        // unlocked in order, so each later branch that holds shows its level unlocked.
        if (check1 == 1)
        {

            Debug.Log(check1);
            spriteU2.enabled = false;
            spriteU3.enabled = false;
            spriteU4.enabled = false;
            spriteU5.enabled = false;
            spriteU6.enabled = false;
            spriteU7.enabled = false;
            spriteU8.enabled = false;
            spriteU9.enabled = false;
            spriteU10.enabled = false;
            spriteU11.enabled = false;
            spriteU12.enabled = false;


            spriteL2.enabled = true;
            spriteL3.enabled = true;
            spriteL4.enabled = true;
            spriteL5.enabled = true;
            spriteL6.enabled = true;
            spriteL7.enabled = true;
            spriteL8.enabled = true;
            spriteL9.enabled = true;
            spriteL10.enabled = true;
            spriteL11.enabled = true;
            spriteL12.enabled = true;
            
        }

		// Worked case with keys saved up to "Level 4": branch 1 locks 2 to 12, and branches 2, 3
		// and 4 then unlock 2, 3 and 4 in turn. This leaves L5 to L12 on and U5 to U12 off.
		if(check2 == 2){
                Debug.Log(check2);
                spriteU2.enabled = true;

                spriteL2.enabled = false;
                spriteL3.enabled = true;
                spriteL4.enabled = true;
                spriteL5.enabled = true;
                spriteL6.enabled = true;
                spriteL7.enabled = true;
                spriteL8.enabled = true;
                spriteL9.enabled = true;
                spriteL10.enabled = true;
                spriteL11.enabled = true;
                spriteL12.enabled = true;

                spriteU3.enabled = false;
                spriteU4.enabled = false;
                spriteU5.enabled = false;
                spriteU6.enabled = false;
                spriteU7.enabled = false;
                spriteU8.enabled = false;
                spriteU9.enabled = false;
                spriteU10.enabled = false;
                spriteU11.enabled = false;
                spriteU12.enabled = false;
		}

		if(check3 == 3){
			spriteU3.enabled = true;
			Debug.Log(check3);
			spriteL3.enabled = false;
			spriteL4.enabled = true;
			spriteL5.enabled = true;
			spriteL6.enabled = true;
			spriteL7.enabled = true;
			spriteL8.enabled = true;
			spriteL9.enabled = true;
			spriteL10.enabled = true;
			spriteL11.enabled = true;
			spriteL12.enabled = true;
            

           
		}
		// From here on, the branches no longer switch off the U sprites of later levels. They rely
		// on branch 1 or branch 2 having done that earlier in the same frame.
		if(check4 == 4){
			spriteU4.enabled = true;

			spriteL3.enabled = false;
			spriteL4.enabled = false;
			spriteL5.enabled = true;
			spriteL6.enabled = true;
			spriteL7.enabled = true;
			spriteL8.enabled = true;
			spriteL9.enabled = true;
			spriteL10.enabled = true;
			spriteL11.enabled = true;
			spriteL12.enabled = true;
            
            
		}
		if(check5 == 5){
			spriteU5.enabled = true;

			spriteL3.enabled = false;
			spriteL4.enabled = false;
			spriteL5.enabled = false;
			spriteL6.enabled = true;
			spriteL7.enabled = true;
			spriteL8.enabled = true;
			spriteL9.enabled = true;
			spriteL10.enabled = true;
			spriteL11.enabled = true;
			spriteL12.enabled = true;
            
            
		}
		if(check6 == 6){
			spriteU6.enabled = true;

			spriteL3.enabled = false;
			spriteL4.enabled = false;
			spriteL5.enabled = false;
			spriteL6.enabled = false;
			spriteL7.enabled = true;
			spriteL8.enabled = true;
			spriteL9.enabled = true;
			spriteL10.enabled = true;
			spriteL11.enabled = true;
			spriteL12.enabled = true;
            
            
		}
		if(check7 == 7){
			spriteU7.enabled = true;
    
			spriteL3.enabled = false;
			spriteL4.enabled = false;
			spriteL5.enabled = false;
			spriteL6.enabled = false;
			spriteL7.enabled = false;
			spriteL8.enabled = true;
			spriteL9.enabled = true;
			spriteL10.enabled = true;
			spriteL11.enabled = true;
			spriteL12.enabled = true;
            
		}
		// Branches from level 8 on clear only the L sprites next to their own level. L3 to L7 stay
		// off only because the earlier branches for those levels already ran this frame.
		if(check8 == 8){
			spriteU8.enabled = true;

			spriteL8.enabled = false;
			spriteL9.enabled = true;
			spriteL10.enabled = true;
			spriteL11.enabled = true;
			spriteL12.enabled = true;
            
            
		}

		if(check9 == 9){
			spriteU9.enabled = true;

			spriteL8.enabled = false;
			spriteL9.enabled = false;
			spriteL10.enabled = true;
			spriteL11.enabled = true;
			spriteL12.enabled = true;
            
            
		}

		if(check10 == 10){
			spriteU10.enabled = true;

			spriteL9.enabled = false;
			spriteL10.enabled = false;
			spriteL11.enabled = true;
			spriteL12.enabled = true;
            
            
		}

		if(check11 == 11){
			spriteU11.enabled = true;

			spriteL11.enabled = false;
			spriteL12.enabled = true;
            
		}

		if(check12 == 12){
			spriteU12.enabled = true;
			spriteL12.enabled = false;
            
            

		}
		
	}

	void Awake () {
		
	}
	
	public void Setup(){

	}
	
	//for level 1
	
	public void loadLevel1(){
		
		// Every loadLevelN sets the shared choice before loading, because "scene1" reads
		// selectedLevel only after it loads.
		selectedLevel = 1;
		
		Application.LoadLevel("scene1");
		
	}

	
	//for level 2
	
	public void loadLevel2(){
		selectedLevel = 2;
		
		
		
		Application.LoadLevel("scene1");
		
		
	}

	
	//for level 3
	
	public void loadLevel3(){
		selectedLevel = 3;
		
		
		
		Application.LoadLevel("scene1");
		
		
	}

	
	//for level 4
	
	public void loadLevel4(){
		selectedLevel = 4;
		
		
		
		Application.LoadLevel("scene1");
		
		
	}

	
	//for level 5
	
	public void loadLevel5(){
		selectedLevel = 5;
		
		
		
		Application.LoadLevel("scene1");
		
		
	}

	
	//for level 6
	
	public void loadLevel6(){
		selectedLevel = 6;
		
		
		
		Application.LoadLevel("scene1");
		
		
	}

	
	//for level 7
	
	public void loadLevel7(){
		selectedLevel = 7;
		
		
		
		Application.LoadLevel("scene1");
		
		
	}

	
	//for level 8
	
	public void loadLevel8(){
		selectedLevel = 8;
		
		
		
		Application.LoadLevel("scene1");
		
		
	}

	
	//for level 9
	
	public void loadLevel9(){
		selectedLevel = 9;
		
		
	
		Application.LoadLevel("scene1");
		
	
	}
	//for level 10
	
	public void loadLevel10(){
		selectedLevel = 10;
		
		
	
		Application.LoadLevel("scene1");
		
	
	}

	//for level 11
	
	public void loadLevel11(){
		selectedLevel = 11;
		
		
	
		Application.LoadLevel("scene1");
		
		
	}
	//for level 12
	public void loadLevel12(){
		selectedLevel = 12;
		
		
		Application.LoadLevel("scene1");
		
		
	}

}
