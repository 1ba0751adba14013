/*
 * Moves an object around a closed loop of four waypoints (startpoint, point2, point3, point4, then
 * back), turning toward the current target and stepping forward each frame. The field no records
 * the target and changes only on arrival. The static flag animal15.run, cleared in Start, picks a
 * walk branch at movespeed or a run branch at a fixed speed of 6. Both branches share the waypoint
 * state, so switching modes keeps the current target.
 */
using UnityEngine;

public class PatrolBirdFive : MonoBehaviour {

	public Transform startpoint;
	
		
	public Transform point2;
	public Transform point3;
	public Transform point4;
	float distance;
	public float movespeed =2;
	bool starttar=true;
	/// <summary>
	/// Target codes are 43 for startpoint, 44 for point2, 45 for point3 and 46 for point4; any
	/// other value matches no branch, and the object stays still.
	/// </summary>
	int no=43;
	/// <summary>
	/// This is the Slerp fraction per second: at 60 fps, 2.0 × 0.0167 ≈ 0.033, so each frame closes
	/// about 3% of the remaining turn.
	/// </summary>
	float rotationspeed=2.0f;
	public Transform mytransform; 
	
	void Start () {
		// Resets the shared flag so this patrol always begins in walk mode.
		animal15.run=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(animal15.run==false)
		{
			if(no==43){		
				distance=(startpoint.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("walk");		       
			        Vector3 diff=startpoint.position-mytransform.position;
					// This line runs only when distance exceeds 2, so diff is never zero when it
					// is passed to LookRotation.
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*movespeed*Time.deltaTime;	
				}
				// Being within 2 units counts as arrival; because the target checks are separate
				// ifs, the next waypoint's block runs in this same frame.
				if(distance<=2){starttar=false;no=44;}
			}
			if(no==44){
				distance=(point2.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("walk");		       
			         Vector3 diff=point2.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
				mytransform.position+=transform.forward*movespeed*Time.deltaTime;	
				}
				if(distance<=2){no=45;	}}
			if(no==45){
				distance=(point3.position - mytransform.position).magnitude;	
				if(distance>2){
					mytransform.animation.Play("walk");
			         Vector3 diff=point3.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*movespeed*Time.deltaTime;	
				}
				if(distance<=2){no=46;	}}
			if(no==46){
				distance=(point4.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("walk");
			         Vector3 diff=point4.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*movespeed*Time.deltaTime;	}
				// Arriving at point4 wraps the target to 43, but the startpoint block sits above,
				// so it runs on the next frame.
				if(distance<=2){no=43;		}
			}
		}
		if(animal15.run==true)
		{
			if(no==43){		
				distance=(startpoint.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("run");		       
			        Vector3 diff=startpoint.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					// Run speed is fixed at 6 and ignores movespeed.
					mytransform.position+=transform.forward*6*Time.deltaTime;	
				}
				if(distance<=2){starttar=false;no=44;}
			}
			if(no==44){
				distance=(point2.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("run");		       
			         Vector3 diff=point2.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
				mytransform.position+=transform.forward*6*Time.deltaTime;	
				}
				if(distance<=2){no=45;	}}
			if(no==45){
				distance=(point3.position - mytransform.position).magnitude;	
				if(distance>2){
					mytransform.animation.Play("run");
			         Vector3 diff=point3.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*6*Time.deltaTime;	
				}
				if(distance<=2){no=46;	}}
			if(no==46){
				distance=(point4.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("run");
			         Vector3 diff=point4.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*6*Time.deltaTime;	}
				if(distance<=2){no=43;		}
			}
		}
	}
}
