/*
 * Hides any object tagged "People" that enters this trigger.
 */
using UnityEngine;

public class TargetEntered : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "People") 
		{
			col.gameObject.SetActive (false);
		}
	}
}
