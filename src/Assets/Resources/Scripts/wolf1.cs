/*
 * Moves mytransform around a repeating loop: startpoint, point2, point3, point4, then startpoint
 * again. Each frame it eases its heading toward the current target and moves, and it switches
 * targets once within 2 units. The integer no tracks the target, and the walk and run branches
 * share it, so the static animal12.run flag changes only the pace and clip, not the position on
 * the loop. Start clears that flag.
 */
using UnityEngine;

public class wolf1 : MonoBehaviour {


	public Transform startpoint;
    public Transform point2;
    public Transform point3;
    public Transform point4;
    public Transform mytransform;	
    
	
	
	private float distance;
    /// <summary>
    /// Walking pace in units per second. The default 2 is roughly 0.033 units a frame at 60 fps.
    /// </summary>
    public float movespeed = 2f;   
    
	
	
	
	private bool starttar = true;
	/// <summary>
	/// Target index: 51 is startpoint, 52 point2, 53 point3 and 54 point4. A value outside 51..54
	/// leaves every block idle.
	/// </summary>
	private int no = 51;
    
    
    /// <summary>
    /// Slerp weight per second. At 60 fps about 3.3% of the remaining angle closes each frame.
    /// </summary>
    private float rotationspeed = 2f;
	
	// Use this for initialization
	void Start () {
	
	
		// The reset happens once here, and later changes to animal12.run switch the pace live.
		animal12.run = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(animal12.run == false)
		{
		
			// The blocks are checked in sequence within one frame. An arrival advances no, and the
			// next block acts on it straight away. The wrap from 54 to 51 takes effect the
			// following frame.
			if (no==51)
      			 {
              distance = (startpoint.position - mytransform.position).magnitude;
             // Steering happens only beyond 2 units, which keeps the LookRotation input non-zero.
             if (distance > 2f) 
             {
			mytransform.animation.Play("walk");
            Vector3 tarpos = startpoint.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            // The step is scaled by deltaTime, so the pace holds across frame rates.
            mytransform.position += this.transform.forward * movespeed * Time.deltaTime;
              }  
       
        // This checks the distance measured before this frame's step.
        if (distance <= 2f) 
        {
			starttar = false;
			no = 52;
        }
		}
			
			
		
			if (no==52)
      			 {
            distance = (point2.position - mytransform.position).magnitude;
             if (distance > 2f) 
             {
			mytransform.animation.Play("walk");
            Vector3 tarpos = point2.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            mytransform.position += this.transform.forward * movespeed * Time.deltaTime;
              }  
       
        if (distance <= 2f) 
        {
		
			no = 53;
        }
			}
		
		
		
		
		
			if (no==53)
      			 {
                 distance = (point3.position - mytransform.position).magnitude;
             if (distance > 2f) 
             {
			mytransform.animation.Play("walk");
            Vector3 tarpos = point3.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            mytransform.position += this.transform.forward * movespeed * Time.deltaTime;
              }  
       
        if (distance <= 2f) 
        {
		
			no = 54;
        }
				 }
				 
				 
				 if (no==54)
      			 {
		  distance = (point4.position - mytransform.position).magnitude;
             if (distance > 2f) 
             {
			mytransform.animation.Play("walk");
            Vector3 tarpos = point4.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            mytransform.position += this.transform.forward * movespeed * Time.deltaTime;
              }  
       
        if (distance <= 2f) 
        {
		
		// Wraps back to startpoint, so the circuit repeats.
		no = 51;
        }
		}
		
	   }
	
	
	// Mirrors the walking loop with the "run" clip at a fixed 6 units per second, about 0.1 units
	// a frame at 60 fps, instead of movespeed.
	if(animal12.run == true)
	{
		
		
			if (no==51)
      			 {
              distance = (startpoint.position - mytransform.position).magnitude;
             if (distance > 2f) 
             {
			mytransform.animation.Play("run");
            Vector3 tarpos = startpoint.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            mytransform.position += this.transform.forward * 6f * Time.deltaTime;
              }  
       
        if (distance <= 2f) 
        {
			starttar = false;
			no = 52;
        }
		}
			
			
		
			if (no==52)
      			 {
            distance = (point2.position - mytransform.position).magnitude;
             if (distance > 2f) 
             {
			mytransform.animation.Play("run");
            Vector3 tarpos = point2.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            mytransform.position += this.transform.forward * 6f * Time.deltaTime;
              }  
       
        if (distance <= 2f) 
        {
		
			no = 53;
        }
			}
		
		
		
		
		
			if (no==53)
      			 {
                 distance = (point3.position - mytransform.position).magnitude;
             if (distance > 2f) 
             {
			mytransform.animation.Play("run");
            Vector3 tarpos = point3.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            mytransform.position += this.transform.forward * 6f * Time.deltaTime;
              }  
       
        if (distance <= 2f) 
        {
		
			no = 54;
        }
				 }
				 
				 
				 if (no==54)
      			 {
		  distance = (point4.position - mytransform.position).magnitude;
             if (distance > 2f) 
             {
			mytransform.animation.Play("run");
            Vector3 tarpos = point4.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            mytransform.position += this.transform.forward * 6f * Time.deltaTime;
              }  
       
        if (distance <= 2f) 
        {
		
		no = 51;
        }
				 }
	}
	}
}
