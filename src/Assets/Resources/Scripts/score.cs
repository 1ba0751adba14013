/*
 * Adds the distance this object moves each frame to a score shown at the top left. While the
 * static doublescore flag is set, the distance counts tenfold, so 0.5 units in a frame adds 5. A
 * coroutine clears the flag four seconds after it is first seen.
 */
using UnityEngine;
using System.Collections;

public class score : MonoBehaviour {

	private float distanceTravelled;
	private float scorecount;
	private Vector3 lastPosition;
	private bool waiting;
	
	public static bool doublescore = false;
	
	void Start () {
		
		lastPosition = transform.position;
		distanceTravelled = 0f;
		scorecount = 0f;
	
		doublescore = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	
		if(doublescore==true)
		{
		distanceTravelled += Vector3.Distance(transform.position, lastPosition)*10;
		
		// waiting lets only one four-second timer run at a time.
		if(!waiting)
		{
		waiting = true;
		StartCoroutine(WaitFortime());
		}
		}
		else
		{
			distanceTravelled += Vector3.Distance(transform.position, lastPosition);
		}
		
		
		
		
		scorecount = distanceTravelled;
		
		lastPosition = transform.position;
		
		
	}
	
	void OnGUI()
	{
		GUI.Label(new Rect(10,10,100,100), scorecount.ToString());
	}
	
	IEnumerator WaitFortime()
	{
		yield return new WaitForSeconds(4);
		doublescore = false;
		waiting = false;
	}
}
