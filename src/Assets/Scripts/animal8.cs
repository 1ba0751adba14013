/*
 * Sets the static run flag, shared by every instance, when Player enters.
 */
using UnityEngine;

public class animal8 : MonoBehaviour {

	public static bool run;

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			run = true;
		}
	}
}
