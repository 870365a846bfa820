/*
 * Polls LevelGUI.selectedLevel every frame and builds the chosen level once, for levels 1 to 12.
 * Some levels first move player1 to a playerPoint object. Each level then instantiates the prefab
 * at one or more landingpoint markers, names each copy heli plus the marker's number, records the
 * level in the static sceneNumber and resets the selection to -1. Levels 11 and 12 place several
 * pads and hide arrowDisble. setScene and getScene write and read the same static sceneNumber.
 */
using UnityEngine;



/// <summary>
/// Sets up the level chosen in LevelGUI.selectedLevel. It moves player1 to a named spawn point and
/// places the pad prefab on landingpoint objects.
/// </summary>
public class sceneManager : MonoBehaviour
{
	/// <summary>
	/// The field is static, so every instance and both setScene and getScene share one value.
	/// </summary>
	public static int sceneNumber;
	protected int loadScenePoint ;
	protected string nextPointname;
	public GameObject prefab;
	public GameObject player;
	/// <summary>
	/// This must be assigned for every level that moves the player, which excludes levels 1, 6 and
	/// 10.
	/// </summary>
	public GameObject player1;
	/// <summary>
	/// This must be assigned for levels 11 and 12, which deactivate it.
	/// </summary>
	public GameObject arrowDisble;
	public GameObject playerIns;
	
	 public GameObject playername;
	 
		public GameObject nextPointName;
	
	
	private GameObject NextPoint;
	// Use this for initialization
	void Start () {
		
		// Start sets the level back to 1, the same value that level 1 records, before any
		// selection is handled.
		sceneNumber = 1;
		loadScenePoint = 1;
		// Markers are found by appending a number to this prefix, so landingpoint plus 7 gives
		// landingpoint7.
		nextPointname = "landingpoint";
	}
	
	// Update is called once per frame
	void Update () {
		// Each branch sets LevelGUI.selectedLevel to -1, so a level is set up once and at most one
		// branch runs per frame.
		if(LevelGUI.selectedLevel==1)
		{
				// GameObject.Find returns null when no object has that name, so each marker a
				// level uses must exist in the scene.
				NextPoint = GameObject.Find(nextPointname + 1);
				// Each new pad is kept in nextPointName, replacing any reference held before.
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli1";
		        sceneNumber = 1;
		        LevelGUI.selectedLevel = -1;
				
			
		}
		if(LevelGUI.selectedLevel == 2)
		{
			
			// Only player1's position is set, and its rotation is kept. Levels 2 and 5 share
			// playerPoint4, and levels 3 and 11 share playerPoint5.
			playerIns = GameObject.Find("playerPoint4");
			player1.transform.position = playerIns.transform.position;
			NextPoint = GameObject.Find(nextPointname + 2);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli2";
		        sceneNumber = 2;
		        LevelGUI.selectedLevel = -1;
			
		}
		if(LevelGUI.selectedLevel == 3)
		{
			
			playerIns = GameObject.Find("playerPoint5");
			player1.transform.position = playerIns.transform.position;
			NextPoint = GameObject.Find(nextPointname + 3);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli3";
		        sceneNumber = 3;
		        LevelGUI.selectedLevel = -1;
			
		}
		
		if(LevelGUI.selectedLevel == 4)
		{
			
			playerIns = GameObject.Find("playerPoint");
			player1.transform.position = playerIns.transform.position;
			NextPoint = GameObject.Find(nextPointname + 4);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli4";
		        sceneNumber = 4;
		        LevelGUI.selectedLevel = -1;
			
		}
		
		if(LevelGUI.selectedLevel == 5)
		{
			
			playerIns = GameObject.Find("playerPoint4");
			player1.transform.position = playerIns.transform.position;
			NextPoint = GameObject.Find(nextPointname + 5);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli5";
		        sceneNumber = 5;
		        LevelGUI.selectedLevel = -1;
			
		}
		
		// Levels 1, 6 and 10 leave player1 where it is.
		if(LevelGUI.selectedLevel == 6)
		{
			
			
			NextPoint = GameObject.Find(nextPointname + 6);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli6";
		        sceneNumber = 6;
		        LevelGUI.selectedLevel = -1;
			
		}
		
		if(LevelGUI.selectedLevel == 7)
		{
			playerIns = GameObject.Find("playerPoint2");
			player1.transform.position = playerIns.transform.position;
			
			
			NextPoint = GameObject.Find(nextPointname + 7);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli7";
		        sceneNumber = 7;
		        LevelGUI.selectedLevel = -1;
			
		}
		
		if(LevelGUI.selectedLevel == 8)
		{
			
			playerIns = GameObject.Find("playerPoint3");
			player1.transform.position = playerIns.transform.position;
			NextPoint = GameObject.Find(nextPointname + 8);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli8";
		        sceneNumber = 8;
		        LevelGUI.selectedLevel = -1;
			
		}
		
		
		
		if(LevelGUI.selectedLevel == 9)
		{
			playerIns = GameObject.Find("playerPoint1");
			player1.transform.position = playerIns.transform.position;
			
			NextPoint = GameObject.Find(nextPointname + 9);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli9";
		        sceneNumber = 9;
		        LevelGUI.selectedLevel = -1;
			
		}
		
		
		
		if(LevelGUI.selectedLevel == 10)
		{
			
			NextPoint = GameObject.Find(nextPointname + 10);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli10";
		        sceneNumber = 10;
		        LevelGUI.selectedLevel = -1;
			
		}
		
		if(LevelGUI.selectedLevel == 11)
		{
			playerIns = GameObject.Find("playerPoint5");
			player1.transform.position = playerIns.transform.position;
			// Level 11 places two pads, at markers 1 and 8, and nextPointName ends up holding the
			// heli8 copy.
			NextPoint = GameObject.Find(nextPointname + 1);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli1";
			NextPoint = GameObject.Find(nextPointname +8);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli8";
		        // arrowDisble is deactivated only in the multi-pad levels 11 and 12.
		        arrowDisble.SetActive(false);
		        sceneNumber = 11;
		        LevelGUI.selectedLevel = -1;
					
			
		}
		
		if(LevelGUI.selectedLevel == 12)
		{
			playerIns = GameObject.Find("playerPoint2");
			player1.transform.position = playerIns.transform.position;
			// Level 12 places three pads, at markers 4, 9 and 3 in that order, and nextPointName
			// ends up on heli3.
			NextPoint = GameObject.Find(nextPointname + 4);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli4";
			NextPoint = GameObject.Find(nextPointname +9);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli9";
			NextPoint = GameObject.Find(nextPointname + 3);
				nextPointName = (GameObject)Instantiate (prefab, NextPoint.transform.position, NextPoint.transform.rotation);
		        nextPointName.name = "heli3";
		        arrowDisble.SetActive(false);
		        sceneNumber = 12;
		        LevelGUI.selectedLevel = -1;
					
			
		}
	}
	
	/// <summary>
	/// Writes the shared static value, which the next level selection in Update replaces.
	/// </summary>
	public void setScene(int num)
	{
		sceneNumber = num;
	}
	/// <summary>
	/// Returns the static value, so every instance reports the same level.
	/// </summary>
	public int getScene()
	{
		return sceneNumber;
	}
}
