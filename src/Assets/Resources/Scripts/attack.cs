/*
 * Draws one button laid out for a 1024x768 reference screen and stretched to the real screen;
 * pressing it plays the "hornAttack2" animation on myTransform.
 */
using UnityEngine;

public class attack : MonoBehaviour {

	public Transform myTransform;
	public GUIStyle textStyle;
	
	
	private Vector3 scale;
    private float originalWidth = 1024;
    private float originalHeight = 768;
	
	void OnGUI()
	{
		
		// At 2048x1536 the scale is (2, 2, 1), so the 100x100 button at (904, 648) covers 200x200
		// pixels.
		scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
		
		
        var svMat = GUI.matrix; // safe the current Matrix
        
        
		
	    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
	    if(GUI.Button (new Rect((originalWidth - 120),originalHeight-120,100,100),string.Empty, textStyle ))
		{
		myTransform.animation.Play("hornAttack2");
		}
	    else
		{
		
		
		}
		
	    // Restoring the saved matrix keeps later GUI drawing unscaled.
	    GUI.matrix = svMat; // and restore
		
		
	}
}
