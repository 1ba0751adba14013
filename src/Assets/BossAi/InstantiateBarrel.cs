/*
 * Respawns this object at its starting position. The first Player trigger makes an inactive copy,
 * waits 7 seconds, shows the copy and destroys the original. The copy carries this script, so it
 * can respawn again.
 */
using UnityEngine;
using System.Collections;

public class InstantiateBarrel : MonoBehaviour {
bool objectcreated = true ;	
GameObject obj ;
Vector3 pos ;
public bool isDestroy;
	// Use this for initialization
	void Awake(){
	
	objectcreated = true ;
	
	}
	
	void Start () {
		obj = this.gameObject ;
		pos = this.transform.position ;
	}
	

	
	void OnTriggerEnter(Collider col)
	{
			if(col.transform.tag == "Player" && objectcreated){
				StartCoroutine(waittoLoad());
				objectcreated = false ;
			}
	}
	IEnumerator waittoLoad(){
	
				GameObject clone = (GameObject) Instantiate(obj, pos, Quaternion.identity);
				clone.SetActive(false);
				yield return new WaitForSeconds(7);
				clone.SetActive(true);
				Destroy(this.gameObject);
	
	}
}
