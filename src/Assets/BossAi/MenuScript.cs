/*
 * Draws the main menu through IMGUI on a 1024×768 layout scaled to the screen. Play waits a
 * second, shows the Android activity indicator and loads the GamePlay scene. The other two buttons
 * open external store pages.
 */
using UnityEngine;
using System.Collections;

public class MenuScript : MonoBehaviour {
Vector3 scale = new Vector3();
public Texture logo ;
float originalWidth = 1024.0f;
float originalHeight = 768.0f;
public GUIStyle playbtn;
public GUIStyle morebtn ;
public GUIStyle ratebtn ;
public bool play = false;
public AudioClip sound ;
	// Use this for initialization
	void Awake(){
	// Resets timeScale in case a paused scene left it at 0, which would freeze the WaitForSeconds
	// in waitforloading.
	Time.timeScale = 1.0f ;
	
	}
	void Start()
	{
	Time.timeScale = 1.0f ;
	audio.Play();
	}
	
	void OnGUI()
	{
	Debug.Log(" Time sace is " + Time.timeScale);
	scale.x = Screen.width/originalWidth; 
	scale.y = Screen.height/originalHeight; 
	scale.z = 1;
	
	var svMat = GUI.matrix;
	
	
	// Scales the 1024×768 layout: on a 2048×1536 screen both factors are 2, so the logo at x 272,
	// width 480, lands at x 544, width 960.
	GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);     
	GUI.DrawTexture(new Rect((originalWidth-480)/2 , 70, 480, 200), logo);
	
	
	if(GUI.Button(new Rect((originalWidth-228)/2, originalHeight/2 + 40 , 228, 94), string.Empty, playbtn))
	{
	StartCoroutine(waitforloading());
	
	}
	if(GUI.Button(new Rect((originalWidth-220)/2 - 210, originalHeight/2 + 220, 210, 80), string.Empty, morebtn))
	{
	audio.PlayOneShot(sound);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
	
	}
	if(GUI.Button(new Rect((originalWidth-220)/2 + 220 , originalHeight/2 + 220, 210, 80), string.Empty, ratebtn))
	{
	audio.PlayOneShot(sound);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.angry.deer.revenge");
	
	}
	// Restores the saved matrix so later GUI drawing is not scaled.
	GUI.matrix = svMat;
	}
	IEnumerator waitforloading(){
	
	audio.PlayOneShot(sound);
	yield return new WaitForSeconds(1);
	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
	Handheld.StartActivityIndicator();
	Application.LoadLevel("GamePlay");
	
	}
}
