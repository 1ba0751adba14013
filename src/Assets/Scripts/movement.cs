/*
 * Moves mytransform in an endless loop through startpoint, point2, point3 and point4, playing the
 * "walk" clip and turning toward the current target each frame. The field no, from 1 to 4, selects
 * the target and advances when the object is within 2 units. Because the checks are separate ifs,
 * reaching one waypoint starts the next leg in the same frame.
 */
using UnityEngine;

public class movement : MonoBehaviour {

	public Transform startpoint;
	
		
	public Transform point2;
	public Transform point3;
	public Transform point4;
	float distance;
	public float movespeed =2;
	bool starttar=true;
	int no=1;
	float rotationspeed=2.0f;
	public Transform mytransform; 
	// Update is called once per frame
	void Update () {
		if(no==1){		
			distance=(startpoint.position - mytransform.position).magnitude;
			if(distance>2){
				mytransform.animation.Play("walk");		       
		        Vector3 diff=startpoint.position-mytransform.position;
				// The rotation closes rotationspeed × deltaTime of the remaining angle; at 60 fps,
				// that is about 3% per frame.
				mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
				mytransform.position+=transform.forward*movespeed*Time.deltaTime;	
			}
			// Arriving at the start point switches to point2, whose block runs immediately below
			// in this frame.
			if(distance<=2){starttar=false;no=2;}
		}
		if(no==2){
			distance=(point2.position - mytransform.position).magnitude;
			if(distance>2){
				mytransform.animation.Play("walk");		       
		         Vector3 diff=point2.position-mytransform.position;
				mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
				mytransform.position+=transform.forward*movespeed*Time.deltaTime;	
			}
			if(distance<=2){no=3;	}}
		if(no==3){
			distance=(point3.position - mytransform.position).magnitude;	
			if(distance>2){
				mytransform.animation.Play("walk");
		         Vector3 diff=point3.position-mytransform.position;
				mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
				mytransform.position+=transform.forward*movespeed*Time.deltaTime;	
			}
			if(distance<=2){no=4;	}}
		if(no==4){
			distance=(point4.position - mytransform.position).magnitude;
			if(distance>2){
				mytransform.animation.Play("walk");
		         Vector3 diff=point4.position-mytransform.position;
				mytransform.rotation = Quaternion.Slerp(mytransform.rotation,Quaternion.LookRotation(diff),rotationspeed* Time.deltaTime);
				mytransform.position+=transform.forward*movespeed*Time.deltaTime;	}
			// Reaching point4 resets the target to 1, closing the loop on the next frame.
			if(distance<=2){no=1;		}
			}
	}
}
