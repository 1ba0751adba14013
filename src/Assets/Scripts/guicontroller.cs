/*
 * Draws a pause overlay laid out in a 1024×768 reference space and scaled to the real screen. The
 * static flags pause and resume choose which controls appear. The buttons set Time.timeScale, show
 * or hide the joystick object, or load a scene, and each plays the click sound through this
 * object's audio source.
 */
using UnityEngine;
public class guicontroller : MonoBehaviour {
	public static bool resume = true;
	
	Vector3 scale;
 	static public bool pause; 
	float originalWidth = 1024f;
	float originalHeight = 768f;
	public Texture gui;
	public Texture gamepaused;
	public Texture counter;
	public GUIStyle pausebtn;
	public GUIStyle resumebtn;
	public GUIStyle menubtn;
	public GUIStyle restartbtn;
	public GUIStyle textStyle;
	public GameObject movejoystick;
	int score;
	public AudioClip sound;
	
	
	void Start () {
		
		// Static flags and timeScale persist across a scene reload, so Start puts time, the
		// joystick and both flags back into the running state.
		Time.timeScale = 1;
		movejoystick.SetActive(true);
		pause = false;
		resume = true;
	}
	

			
	void OnGUI () { 
		// Scales GUI coordinates so layout written for 1024×768 fills any screen; at 2048×1536,
		// both factors are 2.
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		if(resume == true) {
			GUI.DrawTexture(new Rect(-8,80,320,70),counter);	
			if(GUI.Button(new Rect(originalWidth - 100,90,70,70),"",pausebtn)) {
				audio.PlayOneShot(sound);
				pause = true;
				resume = false;
				Time.timeScale = 0;			
			}				
		} 
		
		
        
		if(pause == true) {
			// This runs on every GUI pass while paused, which keeps the joystick hidden.
			movejoystick.SetActive(false);
			GUI.DrawTexture(new Rect((originalWidth/2) - 360,(originalHeight/2) - 235,720,470),gamepaused);
			if(GUI.Button(new Rect((originalWidth/2) - 159,(originalHeight/2) -100,318,76),"",resumebtn))
			{
				audio.PlayOneShot(sound);
				pause = false;
				resume = true;
				Time.timeScale = 1;
				movejoystick.SetActive(true);
				
				
			}
			if(GUI.Button(new Rect((originalWidth/2 ) - 159,(originalHeight/2),318,76),"",restartbtn))
			{
				audio.PlayOneShot(sound);
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				// Time.timeScale is global, so without this line it would stay at 0 after the
				// reload.
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);				
				
			}
			if(GUI.Button(new Rect((originalWidth/2 )- 159,(originalHeight/2) +100,318,76),"",menubtn))
			{
				audio.PlayOneShot(sound);
                Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("Menu");
			}
		}
		
		
		// Restores the saved matrix so later GUI drawing is not scaled.
		GUI.matrix = svMat;
		
	}
}
