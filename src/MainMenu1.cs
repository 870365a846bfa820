/*
 * This draws a title screen of a background and one play button, scaled from a 1280x800 layout.
 * Pressing the button loads the scene at build index 1.
 */
using UnityEngine;

public class MainMenu1 : MonoBehaviour {

	
	public Rect PlayR;
	public GUIStyle PlayStyle;
	
	public Rect BackgroundR;
	public Texture2D BackgroundText;
	
    private float native_height = 800;
    private float native_width = 1280;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		float wX = Screen.width/native_width;
        float hY = Screen.height/native_height;
		
        GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(wX, hY, 1));
		
		
		GUI.DrawTexture(BackgroundR, BackgroundText);
		
		
		
		if (GUI.Button (PlayR, "", PlayStyle)) {

            // This loads by build index, not by name, so reordering the scenes in Build Settings
            // changes which scene opens.
            Application.LoadLevel(1);
		}
		
	}
}
