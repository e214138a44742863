/*
 * Handles a parking zone. Its parent's child 0 is the walk target, and children 1 to 4 are
 * passengers. When a vehicle's "Underside" enters, the zone disables its own BoxCollider so it
 * triggers only once. It then freezes the vehicle for 4 seconds and pays 500. Passengers walk
 * toward the target from then on. A zone named "Parking" turns on the drop stops. A zone named
 * "ParkingDrop" reveals passengers and then ends the mission.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParkingManager : MonoBehaviour {

	Transform target;
	Transform[] people;
	int passenger = 1;
	bool _Move_People;
	private Rigidbody rig_Body;
	void Start () 
	{
		PlayerPrefs.SetInt ("Earning", 0);

		
		passenger = 1;

		target = transform.parent.GetChild (0);
	}
	
	void Update () 
	{
		if (_Move_People) 
		{
			// Children 1 to 4 must exist on the parent, or GetChild throws.
			for (int i = 1; i <= 4; i++) 
			{
				if (transform.parent.GetChild (i).gameObject.activeInHierarchy) 
				{
					transform.parent.GetChild (i).GetComponent<Animation> ().CrossFade ("walk");
					transform.parent.GetChild (i).LookAt (target);
					transform.parent.GetChild (i).Translate (Vector3.forward * Time.deltaTime);
				}
			}
		} 
		else 
		{
			for (int i = 1; i <= 4; i++) 
			{
				transform.parent.GetChild (i).GetComponent<Animation> ().CrossFade ("idle1");
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Underside") 
		{
			transform.GetComponent <BoxCollider>().enabled = false;

			// Making the body kinematic holds the vehicle in place until Auto_Resume clears it 4
			// seconds later.
			col.transform.parent.gameObject.GetComponent <Rigidbody>().isKinematic = true;
			rig_Body = col.transform.parent.gameObject.GetComponent <Rigidbody>();

			StartCoroutine ("Auto_Resume");
			col.transform.parent.GetComponent <VehicleParent> ().SetAccel (0);
			col.transform.parent.GetComponent <VehicleParent> ().SetSteer (0);

			if (transform.name == "ParkingDrop") 
			{
				StartCoroutine ("SetPeople");
			}
			else if(transform.name == "Parking")
			{
				FindObjectOfType<GameManager> ().Set_Drop_Stop ();
				for (int i = 0; i < transform.childCount; i++) 
				{
					transform.GetChild (i).gameObject.SetActive (false);
				}
			}
			// This is set for any "Underside" entry, whatever the zone's name.
			_Move_People = true;
		}
		// Passengers that reach the zone are hidden.
		if(col.tag == "People")
		{
			col.gameObject.SetActive (false);
		}
	}

	IEnumerator Auto_Resume()
	{
		yield return new WaitForSeconds (4);
		PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") + 500);
		PlayerPrefs.SetInt ("Earning", 500);
		rig_Body.isKinematic = false;

		StopCoroutine ("Auto_Resume");
	}

	/// <summary>
	/// Reveals one passenger every 1.5 s. Once passenger passes 4, it records "MissionCompleted" and
	/// loads GameOver.
	/// </summary>
	IEnumerator SetPeople()
	{

		// passenger starts at 1, so the first pass reveals child 2, then child 3, then child 4. On
		// the fourth pass passenger becomes 5, and GameOver loads about 6 seconds after the drop.
		yield return  new WaitForSeconds (1.5f);

		passenger++;
		if (passenger > 4) 
		{
			passenger = 0;
			PlayerPrefs.SetString ("GameOver", "MissionCompleted");


      UnityEngine.SceneManagement.SceneManager.LoadScene("GameOver");
			StopCoroutine ("SetPeople");
		}
		else
		{
			transform.parent.GetChild(passenger).gameObject.SetActive(true);

			StartCoroutine ("SetPeople");
		}
	}
}
