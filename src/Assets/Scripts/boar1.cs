/*
 * Drives a character around six waypoints in a fixed loop: startpoint, then point2 to point6, then
 * back to startpoint. It advances whenever it is within 2 units of the current waypoint. The int
 * no holds the target as 29 to 34. Each frame the static flag animal7.run, set false in Start,
 * picks the mode: the walk clip at movespeed, or the run clip at a fixed 6 units per second. Walk
 * and run branches read and write the same no, so toggling the flag mid-route carries on toward
 * the same waypoint rather than restarting.
 */
using UnityEngine;

public class boar1 : MonoBehaviour {
	
	public Transform startpoint;
	public Transform point2;
	public Transform point3;
	public Transform point4;
	public Transform point5;
	public Transform point6;
	public Transform mytransform;
	float distance;
	public float movespeed=2;
	bool starttar=true;
	/// <summary>
	/// Target index: 29 startpoint, 30 point2, 31 point3, 32 point4, 33 point5, 34 point6.
	/// </summary>
	int no=29;
	/// <summary>
	/// Fraction per second used by Slerp; at 60 fps t is about 0.033, so each frame turns about 3%
	/// of the remaining angle and the turn slows as it lines up.
	/// </summary>
	float rotationspeed=2;
	// Use this for initialization
	void Start () 
	{
		// Starts the scene in walk mode by clearing the shared static flag.
		animal7.run=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(animal7.run==false)
		{
			// The six blocks are independent ifs in ascending order, so an arrival that sets the
			// next index lets that block run in the same frame. For example, arriving at point3
			// sets 32, and the no==32 block immediately turns and steps toward point4. The wrap
			// from 34 to 29 is the one case that waits a frame.
			if(no==29)
			{
				distance=(startpoint.position - mytransform.position).magnitude;
				// Moving and arriving are tested against the same distance value, so exactly one
				// of the two happens per block per frame. The 2-unit check also keeps LookRotation
				// from getting a zero vector.
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 relativePos = startpoint.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					// Moves along the forward axis of the object this script sits on, while
					// rotation is applied to mytransform. The step is scaled by Time.deltaTime so
					// the speed is movespeed units per second regardless of frame rate.
					mytransform.position+= transform.forward*movespeed*Time.deltaTime; 
				}
				if(distance<=2)
				{
					starttar=false;
					no=30;
				}
			}
			
			if(no==30)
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
					no=31;
				}
			}
			
			if(no==31)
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
					no=32;
				}
			}
			
			if(no==32)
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
					no=33;
				}
			}
			
			if(no==33)
			{
				distance=(point5.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 relativePos = point5.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*movespeed*Time.deltaTime; 
				}
				if(distance<=2)
				{
					no=34;
				}
			}
			
			if(no==34)
			{
				distance=(point6.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("walk");
					Vector3 relativePos = point6.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*movespeed*Time.deltaTime; 
				}
				if(distance<=2)
				{
					// Closes the loop back to startpoint.
					no=29;
				}
			}
		
		}
		
		else if(animal7.run==true)
		{
			if(no==29)
			{
				distance=(startpoint.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("run");
					Vector3 relativePos = startpoint.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					// Run speed is fixed at 6 units per second; movespeed is not used in this
					// branch.
					mytransform.position+= transform.forward*6*Time.deltaTime; 
				}
				if(distance<=2)
				{
					starttar=false;
					no=30;
				}
			}
			
			if(no==30)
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
					no=31;
				}
			}
			
			if(no==31)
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
					no=32;
				}
			}
			
			if(no==32)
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
					no=33;
				}
			}
			
			if(no==33)
			{
				distance=(point5.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("run");
					Vector3 relativePos = point5.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*6*Time.deltaTime; 
				}
				if(distance<=2)
				{
					no=34;
				}
			}
			
			if(no==34)
			{
				distance=(point6.position - mytransform.position).magnitude;
				if(distance>2)
				{
					mytransform.animation.Play("run");
					Vector3 relativePos = point6.position - mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(relativePos), rotationspeed * Time.deltaTime);
					mytransform.position+= transform.forward*6*Time.deltaTime; 
				}
				if(distance<=2)
				{
					// Same wrap as in walk mode, so the route order is identical in both modes.
					no=29;
				}
			}
		}
		
	}
}
