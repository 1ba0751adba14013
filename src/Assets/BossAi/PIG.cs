/*
 * Patrols mytransform among four waypoints in random order, walking or running according to the
 * shared flag animal2.run, which Start clears. The field no names the current target, with 17 to
 * 20 standing for startpoint, point2, point3 and point4. Each frame the block matching no steers
 * toward that point and draws a new code once the object is within 2 units. Walking uses movespeed
 * and the walk clip; running uses a fixed 6 units per second and the run clip.
 */
using UnityEngine;

public class PIG : MonoBehaviour {

public Transform startpoint;
public Transform point2;
public Transform point3;
public Transform point4;
public Transform mytransform ;
private float distance ;
public float movespeed = 2.0f;
private bool starttar = true ;
/// <summary>
/// 17 is the startpoint code, so the first leg always goes there. Any value outside 17 to 20 would
/// leave every block idle.
/// </summary>
int no = 17 ;
/// <summary>
/// Slerp blend per second: each frame turns rotationspeed × deltaTime of the remaining angle, about
/// 3% at 60 fps.
/// </summary>
private float rotationspeed = 2.0f; 

	// Use this for initialization
	void Start () {
	// Clearing the static flag here puts the pig in walk mode at start, even if the flag stayed
	// true from a previous scene.
	animal2.run = false ;

	}
	
	// Update is called once per frame
	void Update () {
	if(animal2.run == false)
	{

	
	
	if(no==17)
	{
	distance = (this.startpoint.position -  mytransform.position).magnitude;
	// The distance > 2 check guarantees lookat is non-zero whenever it is passed to LookRotation.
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
	// Random.Range on ints excludes the upper bound, so the result is 17, 18, 19 or 20. A code
	// above 17 runs its block later in this same frame.
	no = Random.Range(17,21);
	
	}
	}
				if(no==18)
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
	
	no =  Random.Range(17,21);
	
	}
	}
					if(no==19)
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
	
	no =  Random.Range(17,21);
	
	}
	}
				if(no==20)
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
		no = Random.Range(17,21);
		}
	
	
	}
	}
		// A plain if rather than else. This method never writes animal2.run, so flipping it
		// elsewhere switches branches from the next frame.
		if(animal2.run == true)
	{
	
	
		if(no==17)
	{
	distance = (this.startpoint.position -  mytransform.position).magnitude;
	if(distance > 2.0f)
		{
		mytransform.animation.Play( "run");	
		Vector3 lookat = startpoint.position - mytransform.position ;
		mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(lookat), rotationspeed  * Time.deltaTime);
		// Run speed is fixed at 6 units per second and ignores movespeed.
		mytransform.position += transform.forward * 6.0f * Time.deltaTime;
		}
		
		
		if(distance <= 2.0f)
		{
		
		starttar = false ;
		no  = Random.Range(17,21);
		
		}
	}
	if(no==18)
	{
	distance = (this.point2.position -  mytransform.position).magnitude;
	if(distance > 2.0f)
	{
			mytransform.animation.Play( "run");	
			Vector3 lookat = point2.position - mytransform.position ;
	mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(lookat), rotationspeed  * Time.deltaTime);
	mytransform.position += transform.forward * 6.0f * Time.deltaTime;
	}
	
	
	if(distance <= 2.0f)
	{
	
	no = Random.Range(17,21);
	
	}
	}
							if(no==19)
	{
	distance = (this.point3.position -  mytransform.position).magnitude;
	if(distance > 2.0f)
	{
		mytransform.animation.Play( "run");	
		Vector3 lookat = point3.position - mytransform.position ;
	mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(lookat), rotationspeed  * Time.deltaTime);
	mytransform.position += transform.forward * 6.0f * Time.deltaTime;
	}
	
	
	if(distance <= 2.0f)
	{
	
	no = Random.Range(17,21);
	
	}
	}
							if(no==20)
	{
	distance = (this.point4.position -  mytransform.position).magnitude;
	if(distance > 2.0f)
	{
			mytransform.animation.Play( "run");	
			Vector3 lookat = point4.position - mytransform.position ;
	mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(lookat), rotationspeed  * Time.deltaTime);
	mytransform.position += transform.forward * 6.0f * Time.deltaTime;
	}
	
	
	if(distance <= 2.0f)
	{
	no = Random.Range(17,21);
	}// if dist
	}// no 20
	
	}// run == true
	}


}
