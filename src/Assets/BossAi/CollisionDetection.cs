/*
 * Patrols mytransform through four waypoints in a fixed loop until the Player touches its trigger,
 * then plays the death clip and stops. The public flag death gates Update: once OnTriggerEnter
 * sets it, Update returns before any movement. The field no, 1 to 4, marks the current target and
 * advances once the object is within 2 units of it.
 */
using UnityEngine;

public class CollisionDetection : MonoBehaviour {
	/// <summary>
	/// Public, so it can also be preset. While it is true the object neither moves nor reacts to
	/// further triggers.
	/// </summary>
	public bool death;
	
	public Transform startpoint;
	public Transform point2;
	public Transform point3;
	public Transform point4;
	public Transform mytransform ;
	private float distance ;
	public float movespeed = 2.0f;
	private bool starttar = true ;
	int no = 1 ;
	private float rotationspeed = 2.0f; 
	

	// Update is called once per frame
	void Update () {
	
	if(death== true)
	return ;
	if(no==1)
	{
	distance = (this.startpoint.position -  mytransform.position).magnitude;
	if(distance > 2.0f)
	{
	mytransform.animation.Play( "walk");	
	Vector3 lookat = startpoint.position - mytransform.position ;
	mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(lookat), rotationspeed * Time.deltaTime);
	mytransform.position += transform.forward * movespeed * Time.deltaTime;
	}
	if(distance <= 2.0f)
	{
	
	starttar = false ;
	// Setting 2 here lets the point2 block below run in this same frame. Wrapping from 4 to 1
	// waits until the next frame, because the block for 1 has already been passed.
	no = 2 ;
	
	}
	}
			if(no==2)
	{
	distance = (this.point2.position -  mytransform.position).magnitude;
	if(distance > 2.0f)
	{
		mytransform.animation.Play( "walk");	
		Vector3 lookat = point2.position - mytransform.position ;
	mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(lookat), rotationspeed * Time.deltaTime);
	mytransform.position += transform.forward * movespeed * Time.deltaTime;
	}
	if(distance <= 2.0f)
	{
	
	no = 3 ;
	
	}
	}
			if(no==3)
	{
	distance = (this.point3.position -  mytransform.position).magnitude;
	if(distance > 2.0f)
	{
		mytransform.animation.Play( "walk");	
		Vector3 lookat = point3.position - mytransform.position ;
	mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(lookat), rotationspeed * Time.deltaTime);
	mytransform.position += transform.forward * movespeed * Time.deltaTime;
	}
	if(distance <= 2.0f)
	{
	
	no = 4 ;
	
	}
	}
			if(no==4)
	{
	distance = (this.point4.position -  mytransform.position).magnitude;
	if(distance > 2.0f)
	{
		mytransform.animation.Play( "walk");	
		Vector3 lookat = point4.position - mytransform.position ;
	mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(lookat), rotationspeed * Time.deltaTime);
	mytransform.position += transform.forward * movespeed * Time.deltaTime;
	}
	
	
	if(distance <= 2.0f)
		{
		no = 1 ;
		
		}
	}
	
	
	
	
	
	}
	
	
	
	
	
	
	void OnTriggerEnter(Collider col)
	{
				// The death check makes the death clip play only once, even if the Player enters
				// the trigger again.
				if(death== false && col.transform.tag == "Player")
				{
				death = true ;
				transform.animation.Play("death");
				}

}
}
