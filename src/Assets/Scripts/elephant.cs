/*
 * Walks a character around four waypoints in a fixed loop: startpoint, point2, point3, point4 and
 * back to startpoint. It has no run mode and reads no shared flag. The field no holds the target
 * as 59 to 62, and coming within 2 units of that target advances to the next.
 */
using UnityEngine;

public class elephant : MonoBehaviour {
	
	public Transform startpoint;
	public Transform point2;
	public Transform point3;
	public Transform point4;
	public Transform mytransform;
	float distance;
	public float movespeed=3;
	bool starttar=true;
	/// <summary>
	/// Target index: 59 startpoint, 60 point2, 61 point3, 62 point4.
	/// </summary>
	int no=59;
	/// <summary>
	/// Slerp rate per second; at 60 fps each frame turns about 3% of the remaining angle toward the
	/// target.
	/// </summary>
	float rotationspeed=2;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
			// Ifs in ascending order let an arrival at 59, 60 or 61 start toward the next waypoint
			// in the same frame; the wrap from 62 to 59 waits until the next frame.
			if(no==59)
			{
				distance=(startpoint.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 relativePos = startpoint.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					// Moves along the forward axis of this script's own object at movespeed units
					// per second, independent of frame rate.
					mytransform.position+= transform.forward*movespeed*Time.deltaTime; 
				}
				if(distance<=2)
				{
					starttar=false;
					no=60;
				}
			}
			
			if(no==60)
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
					no=61;
				}
			}
			
			if(no==61)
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
					no=62;
				}
			}
			
			if(no==62)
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
					no=59;
				}
			}
			
	}
}
