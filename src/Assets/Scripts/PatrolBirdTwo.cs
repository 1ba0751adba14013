/*
 * Patrols an object through four waypoints in a loop (startpoint, point2, point3, point4),
 * slerping its rotation toward the current target and stepping forward each frame. The field no
 * tracks the target and advances only when the object comes within 2 units. The static flag
 * animal9.run, cleared in Start, selects a walk branch at movespeed or a run branch at a fixed
 * speed of 4. Both branches share the same waypoint state, so flipping the flag keeps the current
 * leg.
 */
using UnityEngine;

public class PatrolBirdTwo : MonoBehaviour {

	public Transform startpoint;
	
	public Transform point2;
	public Transform point3;
	public Transform point4;
	float distance;
	public float movespeed =2;
	bool starttar=true;
	/// <summary>
	/// Target codes are 39 for startpoint, 40 for point2, 41 for point3 and 42 for point4; any
	/// other value matches no branch, and the object stands still.
	/// </summary>
	int no=39;
	/// <summary>
	/// Slerp rate per second: at 60 fps, 2.0 × 0.0167 ≈ 0.033, so about 3% of the remaining turn is
	/// closed each frame.
	/// </summary>
	float rotationspeed=2.0f;
	public Transform mytransform; 
	
	void Start () {
		// Clears the shared flag so each start of this patrol is in walk mode.
		animal9.run=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(animal9.run==false)
		{
			if(no==39){		
				distance=(startpoint.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("walk");		       
			        Vector3 diff=startpoint.position-mytransform.position;
					// This line is reached only with distance above 2, so LookRotation always gets
					// a non-zero direction.
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*movespeed*Time.deltaTime;	
				}
				// Arrival advances the target, and because the next check is a separate if, the
				// point2 leg starts in this same frame.
				if(distance<=2){starttar=false;no=40;}
			}
			if(no==40){
				distance=(point2.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("walk");		       
			         Vector3 diff=point2.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
				mytransform.position+=transform.forward*movespeed*Time.deltaTime;	
				}
				if(distance<=2){no=41;	}}
			if(no==41){
				distance=(point3.position - mytransform.position).magnitude;	
				if(distance>2){
					mytransform.animation.Play("walk");
			         Vector3 diff=point3.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*movespeed*Time.deltaTime;	
				}
				if(distance<=2){no=42;	}}
			if(no==42){
				distance=(point4.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("walk");
			         Vector3 diff=point4.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*movespeed*Time.deltaTime;	}
				// Returning from 42 to 39 closes the cycle; the startpoint block comes first, so
				// it runs on the next frame.
				if(distance<=2){no=39;		}
			}
		}
		if(animal9.run==true)
		{
			if(no==39){		
				distance=(startpoint.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("run");		       
			        Vector3 diff=startpoint.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					// Run mode steps at a fixed 4, ignoring movespeed.
					mytransform.position+=transform.forward*4*Time.deltaTime;	
				}
				if(distance<=2){starttar=false;no=40;}
			}
			if(no==40){
				distance=(point2.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("run");		       
			         Vector3 diff=point2.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
				mytransform.position+=transform.forward*4*Time.deltaTime;	
				}
				if(distance<=2){no=41;	}}
			if(no==41){
				distance=(point3.position - mytransform.position).magnitude;	
				if(distance>2){
					mytransform.animation.Play("run");
			         Vector3 diff=point3.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*4*Time.deltaTime;	
				}
				if(distance<=2){no=42;	}}
			if(no==42){
				distance=(point4.position - mytransform.position).magnitude;
				if(distance>2){
					mytransform.animation.Play("run");
			         Vector3 diff=point4.position-mytransform.position;
					mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
					mytransform.position+=transform.forward*4*Time.deltaTime;	}
				if(distance<=2){no=39;		}
			}
		}
	}
}
