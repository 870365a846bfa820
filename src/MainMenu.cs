using UnityEngine;

/// <summary>
/// Its public methods are meant for UI button callbacks; sound and moreGames do what the same
/// buttons do in MenuGUI.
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
        MenuGUI.soundGameGlobal = !audio.isPlaying;
        if (MenuGUI.soundGameGlobal) audio.Play(); else audio.Pause();
    }

    public void moreGames()
    {
        Application.OpenURL("https://play.google.com/store/search?q=examplegamestudio");
    }
    

}
