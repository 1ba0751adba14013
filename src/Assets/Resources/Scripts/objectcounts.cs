/*
 * Counts collisions with objects tagged "Box", plays soundtest once for each such hit, and shows
 * the running count as a label near the top left corner.
 */
using UnityEngine;

public class objectcounts : MonoBehaviour {

    public Transform myTransform;
    public int count;
    public GUIStyle textstyle;
    public AudioClip soundtest;

	// Use this for initialization
	void Start () {
        count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision collision)
    {
        Debug.Log("collider enter");
        
        // Other collisions are only logged. The count goes back to zero only in Start.
        if (collision.gameObject.tag == "Box")
        {
            audio.PlayOneShot(soundtest);
                                 
            count++;
      }
    }

    void OnGUI()
    {
            GUI.Label(new Rect(20, 20, 400, 120), "Collision Counts : " + count.ToString(), textstyle);

    }


}
