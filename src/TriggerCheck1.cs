/*
 * Runs the second stage on the car that was unloaded from the trailer. Start aims the car's Arrow
 * at the "TP" object. Entering "TP" adds 500 to the saved earnings, plays the trailer's "Pichwara
 * 1" animation and hides that animated object's first child. It then moves the arrow and camera to
 * the "P" truck, aimed at "DP", and stops the car's input. The car is frozen and placed under the
 * trigger's parent, and the truck and trailer are released so the truck's TriggerCheck can finish
 * at "DP".
 */
using UnityEngine;

public class TriggerCheck1 : MonoBehaviour {
	private Transform _Trailer;
	private Transform _Truck;
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start () {
		_Trailer = GameObject.FindGameObjectWithTag("T").transform;
		_Truck = GameObject.FindGameObjectWithTag("P").transform;
		transform.GetComponentInChildren<Arrow>()._Target = GameObject.FindGameObjectWithTag("TP").transform;
		transform.GetComponentInChildren<Arrow>().GetComponentInChildren<MeshRenderer>().enabled = true;
	}
	
	void OnTriggerEnter (Collider col) {
		if (col.tag == "TP") {
			Fader.Instance.FadeIn (0f).Pause (0f).FadeOut (3f);
			// Turning the marker off keeps it from firing a second time.
			col.gameObject.SetActive (false);
			PlayerPrefs.SetInt ("Earning", PlayerPrefs.GetInt ("Earning") + 500);
			_Trailer.GetComponentInChildren<Animation>().Play ("Pichwara 1");
			_Trailer.GetComponentInChildren<Animation>().transform.GetChild(0).gameObject.SetActive (false);
			transform.GetComponentInChildren<Arrow>().GetComponentInChildren<MeshRenderer>().enabled = false;
			_Truck.GetComponentInChildren<Arrow>().GetComponentInChildren<MeshRenderer>().enabled = true;
			_Truck.GetComponentInChildren<Arrow>()._Target = GameObject.FindGameObjectWithTag ("DP").transform;
			Camera.main.transform.GetComponent<EVP.VehicleCameraController> ().target = _Truck;
			GetComponent<EVP.VehicleStandardInput> ().enabled = false;
			GetComponent<TriggerCheck1> ().enabled = false;
			// The car is made kinematic before it is reparented so physics does not move it away
			// from the local position set below.
			GetComponent<Rigidbody>().isKinematic = true;
			GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.None;
			transform.parent = col.transform.parent;
			// The offset is in the new parent's space: a marker at local (2, 0, 5) puts the car at
			// (2, 0.2, 4).
			transform.localPosition = col.transform.localPosition + new Vector3 (0f, 0.2f, -1f);
			_Truck.GetComponent<MobileInputGet> ().enabled = true;
			_Truck.GetComponent<Rigidbody>().isKinematic = false;
			_Trailer.GetComponent<Rigidbody>().isKinematic = false;
			// Turning on the "DP" box collider lets the drop point register the truck when it
			// arrives.
			GameObject.FindGameObjectWithTag ("DP").GetComponent<BoxCollider>().enabled = true;
		}
	}
}
