/*
 * Walks mytransform around a closed loop of four waypoints: startpoint, point2, point3, point4 and
 * back. Each frame it turns toward the current waypoint and moves until it is within 2 units, then
 * moves on to the next. The field no holds the current waypoint, and both branches share it, so
 * flipping the static animal11.run flag switches between walk and run without losing the wolf's
 * place on the loop.
 */
using UnityEngine;

public class wolf : MonoBehaviour {


	public Transform startpoint;
    public Transform point2;
    public Transform point3;
    public Transform point4;
    public Transform mytransform;	
    
	
	
	private float distance;
    /// <summary>
    /// Walking speed in units per second. The default 2 gives about 0.033 units a frame at 60 fps.
    /// </summary>
    public float movespeed = 2f;   
    
	
	
	
	private bool starttar = true;
	/// <summary>
	/// Waypoint index: 67 is startpoint, 68 point2, 69 point3 and 70 point4. Any value outside
	/// 67..70 matches no block, so nothing moves.
	/// </summary>
	private int no = 67;
    
    
    /// <summary>
    /// Slerp weight per second. At 60 fps each frame turns about 3.3% (2/60) of the remaining
    /// angle, so the turn eases in rather than snapping.
    /// </summary>
    private float rotationspeed = 2f;
	
	// Use this for initialization
	void Start () {
	
	
		// animal11.run is static, so this reset affects every reader of that flag.
		animal11.run = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(animal11.run == false)
		{
			// The four blocks run in order within one frame. Reaching a waypoint here lets the
			// next block start heading for the following one at once. Only the wrap from 70 back
			// to 67 waits for the next frame.
			if (no==67)
      			 {
              distance = (startpoint.position - mytransform.position).magnitude;
             // LookRotation runs only beyond 2 units, so its direction vector is never zero.
             if (distance > 2f) 
             {
			mytransform.animation.Play("walk");
            Vector3 tarpos = startpoint.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            // Moves along this component's forward axis, scaled by deltaTime so the speed is per
            // second rather than per frame.
            mytransform.position += this.transform.forward * movespeed * Time.deltaTime;
              }  
       
        if (distance <= 2f) 
        {
			starttar = false;
			no = 68;
        }
		}
			
			
		
			if (no==68)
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
		
			no = 69;
        }
			}
		
		
		
		
		
			if (no==69)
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
		
			no = 70;
        }
				 }
				 
				 
				 if (no==70)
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
		
		// Wraps back to startpoint, which closes the loop.
		no = 67;
        }
		}
		
	   }
	
	
	// Same loop with the "run" clip at a fixed 6 units per second, about 0.1 units a frame at 60
	// fps. movespeed is ignored here.
	if(animal11.run == true)
	{
		
		
			if (no==67)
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
			no = 68;
        }
		}
			
			
		
			if (no==68)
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
		
			no = 69;
        }
			}
		
		
		
		
		
			if (no==69)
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
		
			no = 70;
        }
				 }
				 
				 
				 if (no==70)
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
		
		no = 67;
        }
		}
	}
	}
}
