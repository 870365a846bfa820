using UnityEngine;

/// <summary>
/// Its public methods are meant for UI button callbacks; sound and moreGames do nothing when
/// called.
/// </summary>
public class MainMenu : MonoBehaviour
{   
     	
	// Use this for initialization
	void Start ()
	{
	    

	}
	
	// Update is called once per frame
	void Update ()
	{
      

	}

    public void loadLevels()
    {
        Application.LoadLevel("menu");
    }

    public void sound()
    {
    
    }

    public void moreGames()
    {
    
    }
    

}
