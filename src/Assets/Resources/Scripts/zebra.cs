/*
 * Walks mytransform endlessly around four waypoints, from startpoint to point2, point3, point4 and
 * back. Each frame it turns toward the current target and steps forward until within 2 units, then
 * advances no to the next target. Unlike the wolf scripts, it has no run mode and plays only
 * "walk".
 */
using UnityEngine;

public class zebra : MonoBehaviour {


	public Transform startpoint;
    public Transform point2;
    public Transform point3;
    public Transform point4;
    public Transform mytransform;	
    
	
	
	private float distance;
    /// <summary>
    /// Units per second. The default 4 is about 0.067 units a frame at 60 fps.
    /// </summary>
    public float movespeed = 4f;   
    
	
	
	
	private bool starttar = true;
	/// <summary>
	/// Target index: 55 is startpoint, 56 point2, 57 point3 and 58 point4. Other values stop all
	/// movement.
	/// </summary>
	private int no = 55;
    
    
    /// <summary>
    /// Slerp weight per second, about 3.3% of the remaining turn per frame at 60 fps.
    /// </summary>
    private float rotationspeed = 2f;
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
		
		
			// Blocks run in order within one frame, so an arrival starts the next leg at once.
			// Only the wrap from 58 to 55 waits a frame.
			if (no==55)
      			 {
              distance = (startpoint.position - mytransform.position).magnitude;
             // LookRotation is called only beyond 2 units, so its vector is never zero.
             if (distance > 2f) 
             {
			mytransform.animation.Play("walk");
            Vector3 tarpos = startpoint.position - mytransform.position;
         mytransform.rotation = Quaternion.Slerp(mytransform.rotation, Quaternion.LookRotation(tarpos), rotationspeed * Time.deltaTime);
            mytransform.position += this.transform.forward * movespeed * Time.deltaTime;
              }  
       
        if (distance <= 2f) 
        {
			starttar = false;
			no = 56;
        }
		}
			
			
		
			if (no==56)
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
		
			no = 57;
        }
			}
		
		
		
		
		
			if (no==57)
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
		
			no = 58;
        }
				 }
				 
				 
				 if (no==58)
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
		
		// Wraps back to startpoint to repeat the loop.
		no = 55;
        }
		}
		
	    
	
	}
}
