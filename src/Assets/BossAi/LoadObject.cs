/*
 * When the Player collides with this object, waits 5 seconds, destroys it and places a copy at its
 * starting position. That copy can respawn in turn.
 */
using UnityEngine;
using System.Collections;

public class LoadObject : MonoBehaviour {
Vector3 pos ;
GameObject obj ;
	// Use this for initialization
	void Start () {
		pos = this.transform.position ;
		obj = this.gameObject ;
	}
	
	
	void OnCollisionEnter(Collision col)
	{
		if(col.transform.tag == "Player")
		{
	Debug.Log("collider");
			StartCoroutine(waittoLoad());
			
			}
	}
	IEnumerator waittoLoad(){
	yield return new WaitForSeconds(5);
	Destroy(this.gameObject);
	Instantiate(obj, pos , Quaternion.identity);
	
	
	}
}
