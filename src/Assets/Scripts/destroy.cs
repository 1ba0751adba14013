/*
 * When a Player-tagged collider enters this trigger, waits five seconds, then destroys this object
 * and sets isDestroy on the assigned InstantiateBarrel.
 */
using UnityEngine;
using System.Collections;

public class destroy : MonoBehaviour {
public InstantiateBarrel obj;
Vector3 pos;
	// Use this for initialization
	void Start () 
	{
	pos=transform.position;
	}
	
	
	void OnTriggerEnter(Collider other)
	{
	
		if(other.gameObject.tag=="Player")
		{
		StartCoroutine(waitfortime());
		}
	}
	
	IEnumerator waitfortime()
	{
	Debug.Log("Destroy");
	yield return new WaitForSeconds(5);
		Destroy(gameObject);
		obj.isDestroy=true;
	}
}
