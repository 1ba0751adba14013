/*
 * Keeps a static score raised by collisions with tagged objects and saves it under the PlayerPrefs
 * key score whenever it beats the stored value. Start caches the earlier high score, because
 * Update overwrites the stored one as soon as count passes it; that cached value is what triggers
 * the popup. OnGUI scales a 1024 by 768 layout to the screen.
 */
using UnityEngine;
using System.Collections;

public class countobject : MonoBehaviour {
	
	 Vector3 scale;
	public static int count=0;
	public Transform myTransform;
	int oldscore;
	public GUIStyle textstyle;
	public Texture style;
	public GUIStyle textstyle1;
	public AudioClip soundtest ;
	public GameObject sound;
	float originalWidth=1024;
	float originalHeight=768;
	bool popup;
	bool hidepopup;
	
	
	// Use this for initialization
	void Start () {
	popup=false;
	hidepopup=false;
	oldscore=PlayerPrefs.GetInt("score");
	sound.SetActive(false);
	count=0;
	}
	
	
	// Update is called once per frame
	void Update ()
	{
	
	if(count>PlayerPrefs.GetInt("score"))
	{
	PlayerPrefs.SetInt("score",count);
	}
	
	if(count>oldscore)
	{
		popup=true;
	}
	
	}
	void OnCollisionEnter(Collision collision)
	{
		// Points per tag: Box 1, Box9 2, Box3 3, Box2 5, Box5 6, Box4 7, Box7 8, Box8 9, Box6 10.
		// The first two play a one-shot clip through this object's AudioSource; the rest show the
		// sound object for one second.
		if(collision.gameObject.tag=="Box")
		{
		count++;
		
		audio.PlayOneShot(soundtest);
		}
		
		else if(collision.gameObject.tag=="Box9")
		{
		count+=2;
		
		audio.PlayOneShot(soundtest);
		}
		
		else if(collision.gameObject.tag=="Box2")
		{
		count+=5;
		sound.SetActive(true);
		StartCoroutine(hidesound());
		}
		else if(collision.gameObject.tag=="Box3")
		{
		count+=3;
		sound.SetActive(true);
		StartCoroutine(hidesound());
		}
		else if(collision.gameObject.tag=="Box4")
		{
		count+=7;
		sound.SetActive(true);
		StartCoroutine(hidesound());
		}
		else if(collision.gameObject.tag=="Box5")
		{
		count+=6;
		sound.SetActive(true);
		StartCoroutine(hidesound());
		}
		else if(collision.gameObject.tag=="Box6")
		{
		count+=10;
		sound.SetActive(true);
		StartCoroutine(hidesound());
		}
		else if(collision.gameObject.tag=="Box7")
		{
		count+=8;
		sound.SetActive(true);
		StartCoroutine(hidesound());
		}
		else if(collision.gameObject.tag=="Box8")
		{
		count+=9;
		sound.SetActive(true);
		StartCoroutine(hidesound());
		}
	
	}
	
	void OnGUI()
	{
	
	// Screen.width is an int but originalWidth is a float, so the division is fractional. A 1920
	// by 1080 screen gives 1.875 and 1.40625.
	scale.x = Screen.width / originalWidth;
scale.y = Screen.height / originalHeight;
		scale.z = 1;
		
		Matrix4x4 svMat = GUI.matrix; // Save current matrix
		// Substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
	
	
		if(guicontroller.resume)
		{
		GUI.Label(new Rect(-8,100,300,120), "Score : "+count.ToString(),textstyle);
		
		if(popup && !hidepopup)
		{
		GUI.DrawTexture(new Rect(180,320,700,80),style);
		GUI.Label(new Rect((originalWidth/2)-260,(originalHeight/2)-45,380,100), "Congratulations! You have new high Score.",textstyle1);
		// Started on every GUI pass while the popup shows. hidepopup turns true about two seconds
		// after the first pass, and only Start clears it, so the message appears once per scene
		// load.
		StartCoroutine(waitforSecond());
		}
		}
		
		GUI.matrix = svMat; // Restore matrix
	
	}
	
	IEnumerator waitforSecond()
	{
	yield return new WaitForSeconds(2);
	hidepopup=true;
	}
	
	IEnumerator hidesound()
	{
	yield return new WaitForSeconds(1);
	sound.SetActive(false);
	}
}
