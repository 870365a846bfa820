/*
 * When something collides with this object, it records in PlayerPrefs that the level after the
 * current sceneManager.sceneNumber is unlocked, and then destroys its own game object. The
 * level-select screens in LevelGUI and LoadLevel read those "Level N" keys to decide which levels
 * can be played.
 */
using UnityEngine;

public class HeliDetection : MonoBehaviour
{
   
	public bool showGui;
	private float timer=5f;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{   
		showGui = false;	

	}
	void LoadLevel(){

		Debug.Log("I am in Load Level");

		Application.LoadLevel("menu");
	}
	void OnCollisionEnter(Collision col){

		// Each branch stores the next level's key with that level's number as its value. For
		// example, sceneNumber 3 writes "Level 4" = 4. Both level-select screens treat a level as
		// unlocked only when its key holds exactly that number.
		if(sceneManager.sceneNumber==1){
		    PlayerPrefs.SetInt("Level 2",2);
		}
		else if(sceneManager.sceneNumber==2){
			 PlayerPrefs.SetInt("Level 3",3);
		}
			
		else if(sceneManager.sceneNumber==3){
			PlayerPrefs.SetInt("Level 4",4);		
		}


		else if(sceneManager.sceneNumber==4){
			PlayerPrefs.SetInt("Level 5",5);			
		}


		else if(sceneManager.sceneNumber==5){
			PlayerPrefs.SetInt("Level 6",6);		
		}

		else if(sceneManager.sceneNumber==6){
			PlayerPrefs.SetInt("Level 7",7);			
		}

		else if(sceneManager.sceneNumber==7){
			PlayerPrefs.SetInt("Level 8",8);		
		}

		else if(sceneManager.sceneNumber==8){
			PlayerPrefs.SetInt("Level 9",9);
		}


		else if(sceneManager.sceneNumber==9){
			PlayerPrefs.SetInt("Level 10",10);
		}
		else if(sceneManager.sceneNumber==10){
			PlayerPrefs.SetInt("Level 11",11);
		}
		else if(sceneManager.sceneNumber==11){
			PlayerPrefs.SetInt("Level 12",12);
		}

		else if(sceneManager.sceneNumber==12){
		PlayerPrefs.SetInt("Level 12",12);

		}
		showGui = true;	
		// Unity defers Destroy until the end of the current frame, so the object stops receiving
		// collisions after this one.
		Destroy(gameObject);	
	}
	void OnGUI(){

	}
}
