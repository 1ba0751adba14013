/*
 * Returns a physics object to its starting pose after it hits the Player or any object tagged Box
 * to Box9. Start records the pose. Reset stops the body at once and starts a coroutine that, after
 * 5 seconds, restores the pose and stops the body again.
 */
using UnityEngine;
using System.Collections;

public class ResetPosition_Script : MonoBehaviour
{
	private Vector3 initialPos;
	private Quaternion originalRotation;
	
	
	
	
	
	
	
	// Use this for initialization
	void Start () 
	{
		initialPos = this.transform.position;
		originalRotation = transform.rotation;
		Debug.Log ("Initial Position :" + initialPos);
		Debug.Log ("Initial Rotation :" + originalRotation);
	}
	// Update is called once per frame
	void Update () {	
		
	}
	void OnCollisionEnter(Collision collide)
		{
		
				// An object has one tag, so this check and the Box chain below never both call
				// Reset for one collision.
				if(collide.gameObject.tag=="Player"){
					Debug.Log("collied");
					Reset();
					}
				if(collide.gameObject.tag=="Box")
				{
					Reset();
					}else if(collide.gameObject.tag=="Box2")
				{
					Reset();
					}else if(collide.gameObject.tag=="Box3")
				{
					Reset();
					}else if(collide.gameObject.tag=="Box4")
				{
					Reset();
					}else if(collide.gameObject.tag=="Box5")
				{
					Reset();
					}else if(collide.gameObject.tag=="Box6")
				{
					Reset();
					}else if(collide.gameObject.tag=="Box7")
				{
					Reset();
					}else if(collide.gameObject.tag=="Box8")
				{
					Reset();
					}else if(collide.gameObject.tag=="Box9")
				{
					Reset();
					}
			
				
				
		}
		
		IEnumerator RestartBall(){
		yield return new  WaitForSeconds(5);
		Debug.Log("in restart bal function");
				this.transform.position = initialPos;
				this.transform.rotation=originalRotation;
				// Zeroing again cancels motion the body picked up during the 5-second wait.
				rigidbody.velocity=Vector3.zero;
				rigidbody.angularVelocity=Vector3.zero;
				Debug.Log ("Initial Position After :" + initialPos);
				Debug.Log ("Initial Rotation After :" + originalRotation);
		}
		
		public void Reset()
		{
			// Each call starts its own delayed restore, so repeated hits within 5 seconds snap the
			// object back more than once.
			StartCoroutine(RestartBall());
			rigidbody.velocity=Vector3.zero;
			rigidbody.angularVelocity=Vector3.zero;
			
				



			
			
			Debug.Log("function called");
			
			
		}
		
		
		
	}
