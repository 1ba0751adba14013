/*
 * Walks or runs a character around four waypoints in a fixed loop: startpoint, point2, point3,
 * point4 and back to startpoint. It switches to the next waypoint once it is within 2 units of the
 * current one. The field no holds the target as 35 to 38. The static flag animal8.run, cleared in
 * Start, selects walking at movespeed or running at a fixed 6 units per second. Both branches
 * share no, so a flag change keeps the current target.
 */
using UnityEngine;

public class bear2 : MonoBehaviour {
	
	
	public Transform startpoint;
	public Transform point2;
	public Transform point3;
	public Transform point4;
	public Transform mytransform;
	float distance;
	public float movespeed=2;
	bool starttar=true;
	/// <summary>
	/// Target index: 35 startpoint, 36 point2, 37 point3, 38 point4.
	/// </summary>
	int no=35;
	/// <summary>
	/// Slerp rate per second; at 60 fps each frame closes about 3% of the angle left to the target.
	/// </summary>
	float rotationspeed=2;
	// Use this for initialization
	void Start () 
	{
		animal8.run=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(animal8.run==false)
		{
			// Blocks are plain ifs checked in ascending order. Reaching startpoint, point2 or
			// point3 sets the next index, and that block steps toward the new target in the same
			// frame; only the wrap from 38 to 35 waits a frame.
			if(no==35)
			{
				distance=(startpoint.position - mytransform.position).magnitude;
				// Within the 2-unit threshold the character neither moves nor turns for this
				// target, which also keeps LookRotation from receiving a zero-length direction.
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 relativePos = startpoint.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					// Moves along the forward axis of this script's own object, scaled by frame
					// time so the speed is movespeed units per second.
					mytransform.position+= transform.forward*movespeed*Time.deltaTime; 
				}
				if(distance<=2)
				{
					starttar=false;
					no=36;
				}
			}
			
			if(no==36)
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
					no=37;
				}
			}
			
			if(no==37)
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
					no=38;
				}
			}
			
			if(no==38)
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
					// Wraps the loop back to startpoint.
					no=35;
				}
			}
		
		}
		
		else if(animal8.run==true)
		{
			if(no==35)
			{
				distance=(startpoint.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("run");
					Vector3 relativePos = startpoint.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					// Run speed is a fixed 6 units per second, independent of movespeed.
					mytransform.position+= transform.forward*6*Time.deltaTime; 
				}
				if(distance<=2)
				{
					starttar=false;
					no=36;
				}
			}
			
			if(no==36)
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
					no=37;
				}
			}
			
			if(no==37)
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
					no=38;
				}
			}
			
			if(no==38)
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
					no=35;
				}
			}
		
		}
	}
}
