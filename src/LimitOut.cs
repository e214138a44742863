/*
 * Ends the run as a crash when an "Underside" collider enters this trigger.
 */
using UnityEngine;

public class LimitOut : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Underside") 
		{
			PlayerPrefs.SetString ("GameOver", "Crashed");
			UnityEngine.SceneManagement.SceneManager.LoadScene ("GameOver");

		}
	}
}
