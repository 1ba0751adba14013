/*
 * Moves a character around four waypoints, picking the next one at random once it is within 2
 * units of the current one. The int field no holds the target, with 25 to 28 standing for
 * startpoint and point2 to point4. Each frame Update reads the static flag animal1.run. When it is
 * false the walk clip plays at movespeed, and when it is true the run clip plays at a fixed 6
 * units per second. Both modes share no, so a change of the flag keeps the same target.
 */
using UnityEngine;

public class bear1 : MonoBehaviour {
	
	public Transform startpoint;
	public Transform point2;
	public Transform point3;
	public Transform point4;
	public Transform mytransform;
	float distance;
	public float movespeed=2;
	bool starttar=true;
	/// <summary>
	/// Current target: 25 startpoint, 26 point2, 27 point3, 28 point4; the character begins by
	/// heading to startpoint.
	/// </summary>
	int no=25;
	/// <summary>
	/// Slerp rate per second; at 60 fps each frame turns about 2/60, roughly 3%, of the remaining
	/// angle, so the turn eases in rather than snapping.
	/// </summary>
	float rotationspeed=2;
	
	// Use this for initialization
	void Start () 
	{
		// Clears the shared static flag so the scene starts in walk mode.
		animal1.run=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(animal1.run==false)
		{
			// The four blocks are separate ifs tested in ascending order, so drawing a higher
			// number on arrival lets that block take its first step in the same frame, while
			// drawing a lower or equal number waits until the next frame.
			if(no==25)
			{
				distance=(startpoint.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 relativePos = startpoint.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					// Advances along the forward axis of the object this script is on, scaled by
					// frame time so the speed is movespeed units per second at any frame rate; the
					// Slerp above bends that path toward the waypoint.
					mytransform.position+= transform.forward*movespeed*Time.deltaTime; 
				}
				if(distance<=2)
				{
					starttar=false;
					// Integer Random.Range excludes the upper bound, giving 25 to 28. It can
					// return the waypoint just reached, in which case the next frame finds it
					// still within 2 units and draws again.
					no = Random.Range(25,29);
				}
			}
			
			if(no==26)
			{
				distance=(point2.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 relativePos = point2.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*movespeed*Time.deltaTime; 
				}
				if(distance<=2)
				{
					no = Random.Range(25,29);
				}
			}
			
			if(no==27)
			{
				distance=(point3.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 relativePos = point3.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*movespeed*Time.deltaTime; 
				}
				if(distance<=2)
				{
					no = Random.Range(25,29);
				}
			}
			
			if(no==28)
			{
				distance=(point4.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 relativePos = point4.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*movespeed*Time.deltaTime; 
				}
				if(distance<=2)
				{
					no = Random.Range(25,29);
				}
			}
		
		}
		
		if(animal1.run==true)
		{
			if(no==25)
			{
				distance=(startpoint.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("run");
					Vector3 relativePos = startpoint.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					// Run speed is fixed at 6 and ignores movespeed.
					mytransform.position+= transform.forward*6*Time.deltaTime; 
				}
				if(distance<=2)
				{
					starttar=false;
					no = Random.Range(25,29);
				}
			}
			
			if(no==26)
			{
				distance=(point2.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("run");
					Vector3 relativePos = point2.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*6*Time.deltaTime; 
				}
				if(distance<=2)
				{
					no = Random.Range(25,29);
				}
			}
			
			if(no==27)
			{
				distance=(point3.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("run");
					Vector3 relativePos = point3.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*6*Time.deltaTime; 
				}
				if(distance<=2)
				{
					no = Random.Range(25,29);
				}
			}
			
			if(no==28)
			{
				distance=(point4.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("run");
					Vector3 relativePos = point4.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*6*Time.deltaTime; 
				}
				if(distance<=2)
				{
					no = Random.Range(25,29);
				}
			}
		}
	}
}
