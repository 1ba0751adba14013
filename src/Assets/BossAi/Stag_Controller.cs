/*
 * Walks myTransform to starttarget once, then loops it through target2, target3, target4 and back
 * to starttarget forever. The flag starttar guards the opening leg. After that, number, 1 to 4,
 * names the current target and advances when the object comes within 3 units. Every leg plays
 * walk, turns with a flattened look vector and steps forward at moveSpeed.
 */
using UnityEngine;

public class Stag_Controller : MonoBehaviour {

	public Transform starttarget;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform myTransform;
	private float distance;
	/// <summary>
	/// Stays 0 until starttar clears, so no loop block runs during the opening leg. Only whole
	/// values are stored, so the float equality tests hold.
	/// </summary>
	private float number;
	public float moveSpeed = 3.0f;
	/// <summary>
	/// At 60 fps each frame's Slerp covers 3 × 0.0167 ≈ 5% of the remaining angle.
	/// </summary>
	float rotationSpeed =3.0f;
	bool starttar=true;
	
	// Update is called once per frame
	void Update () {

		//this code is for starting animation
		
		if(starttar){
			
			distance=(starttarget.position-myTransform.position).magnitude;
			if(distance > 3.0f)
			{
				myTransform.animation.Play( "walk");	
				Vector3 lookat = starttarget.position - myTransform.position ;
				// Zeroing y keeps the rotation horizontal, so the stag does not tilt toward
				// targets above or below it.
				lookat.y = 0 ;
				myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(lookat), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
			}
			
			
			if(distance < 3.0f)
			{
				starttar=false;
				// Setting 1 here lets the target2 block run in this same frame, since it comes
				// later in Update.
				number = 1 ;


				
			}
			
		}
		
		
		if(number == 1)
		{
			distance=(target2.position-myTransform.position).magnitude; 
			if(distance > 3.0f)
			{
				myTransform.animation.Play( "walk");	
				Vector3 lookat = target2.position - myTransform.position ;
				lookat.y =0 ;
				myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(lookat), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed *  Time.deltaTime;
			}
			// for going to next destination
			if(distance < 3.0f)
			{
				number = 2 ;
			}
			
		}
		if(number == 2)
		{
			distance=(target3.position-myTransform.position).magnitude; 
			if(distance > 3.0f)
			{
				myTransform.animation.Play( "walk");	
				Vector3 lookat = target3.position - myTransform.position ;
				lookat.y =0; 
				myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(lookat), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed *  Time.deltaTime;
			}
			// for going to next destination
			if(distance < 3.0f)
			{
				number = 3 ;
			}
			
		}
		if(number == 3)
		{
			distance=(target4.position-myTransform.position).magnitude; 
			if(distance > 3.0f)
			{
				myTransform.animation.Play( "walk");	
				Vector3 lookat = target4.position - myTransform.position ;
				lookat.y = 0 ;
				myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(lookat), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed *  Time.deltaTime;
			}
			// for going to next destination
			if(distance < 3.0f)
			{
				number = 4 ;
			}
			
		}
		if(number == 4)
		{
			// Code 4 heads back to starttarget, closing the loop without re-entering the starttar
			// phase.
			distance=(starttarget.position-myTransform.position).magnitude; 
			if(distance > 3.0f)
			{
				myTransform.animation.Play( "walk");	
				Vector3 lookat = starttarget.position - myTransform.position ;
				lookat.y = 0 ;
				myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(lookat), rotationSpeed * Time.deltaTime);
				myTransform.position += myTransform.forward * moveSpeed *  Time.deltaTime;
			}
			// for going to next destination
			if(distance < 3.0f)
			{
				number = 1 ;
			}
			
		}
		
		
	}//update()
	
}
