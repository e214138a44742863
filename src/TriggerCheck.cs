/*
 * Runs the first stage of a transport mission on the vehicle it is attached to. Start turns on the
 * level for the saved episode and aims the child Arrow at the "GP" object. Entering the "GP"
 * trigger adds 500 to the saved earnings, freezes this vehicle and the "T" trailer, and hands
 * camera and driving to the "CTT" car, whose TriggerCheck1 runs the next stage. Entering "DP"
 * records the mission as completed and loads the GameOver scene.
 */
using UnityEngine;

public class TriggerCheck : MonoBehaviour {
	private Transform _Car_To_Transport;
	private Transform _Trailer;
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start () {
		Transform Levels = GameObject.Find ("Levels").transform;
		// Episodes count from 1 and children from 0, so episode 1 turns on child 0; an episode
		// below 1 or above the child count makes GetChild throw.
		Levels.GetChild (PlayerPrefs.GetInt ("CurrentEpisode") - 1).gameObject.SetActive (true);
		_Car_To_Transport = GameObject.FindGameObjectWithTag("CTT").transform;
		_Trailer = GameObject.FindGameObjectWithTag("T").transform;
		transform.GetComponentInChildren<Arrow>()._Target = GameObject.FindGameObjectWithTag ("GP").transform;
		transform.GetComponentInChildren<Arrow>().GetComponentInChildren<MeshRenderer>().enabled = true;
	}
	
	void OnTriggerEnter (Collider col) {
		if (col.tag == "GP") {
			Fader.Instance.FadeIn (0f).Pause (0f).FadeOut (3f);
			col.gameObject.SetActive (false);
			PlayerPrefs.SetInt ("Earning", PlayerPrefs.GetInt ("Earning") + 500);
			GetComponent<MobileInputGet> ().enabled = false;
			// Freezing truck and trailer keeps physics from moving them while the car is being
			// driven.
			transform.GetComponent<Rigidbody>().isKinematic = true;
			_Trailer.GetComponent<Rigidbody>().isKinematic = true;
			_Trailer.GetComponentInChildren<Animation>().Play ("Pichwara");
			transform.GetComponentInChildren<Arrow>().GetComponentInChildren<MeshRenderer>().enabled = false;
			Camera.main.transform.GetComponent<EVP.VehicleCameraController> ().target = _Car_To_Transport;
			_Car_To_Transport.GetComponent<EVP.VehicleStandardInput> ().enabled = true;
			_Car_To_Transport.GetComponent<TriggerCheck1> ().enabled = true;
		}
		if (col.tag == "DP") {
			PlayerPrefs.SetString ("GameOver", "MissionCompleted");
			// This turns on the last child under the VehicleMenu object's second child, looking
			// the menu up twice.
			Object.FindObjectOfType<VehicleMenu>().transform.GetChild(1).GetChild(Object.FindObjectOfType<VehicleMenu>().transform.GetChild(1).childCount - 1).gameObject.SetActive (true);
			UnityEngine.SceneManagement.SceneManager.LoadScene ("GameOver");
		}
	}
}
