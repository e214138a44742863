using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
/// <summary>
/// Runs the episode selection screen. Start makes sure at least one episode is unlocked and enables
/// that many buttons. Update shows the interstitial once it has loaded. A click records the episode
/// number and loads the play scene.
/// </summary>
public class LevelSelectionManager : MonoBehaviour {

	InterstitialAd interstitial;
	public GameObject _Loading;
	public GameObject _Episode_Container;

	public bool adbool=true;
	void Awake()
	{
		Fader.Instance.FadeIn ().Pause ().FadeOut (3);
	}

	void Start () 
	{
	adbool = true;
	  this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
	  AdRequest request = new AdRequest.Builder().Build();
	  this.interstitial.LoadAd(request);
	  if (PlayerPrefs.GetInt ("UnlockedEpisodes") == 0) 
		{
			PlayerPrefs.SetInt ("UnlockedEpisodes", 1);
		}
		// This enables the first "UnlockedEpisodes" children, so that value must not exceed the
		// container's child count.
		Set_Episodes_Interactable ();
	}
	void Update () {
    if (this.adbool)
    {
      if (this.interstitial.IsLoaded())
      {
        this.interstitial.Show();
        // Clearing adbool makes the ad show only once per scene visit.
        this.adbool = false;
      }
    }
  }

	public void Set_Episodes_Interactable()
	{
		for (int i = 0; i < PlayerPrefs.GetInt ("UnlockedEpisodes"); i++) 
		{
			_Episode_Container.transform.GetChild (i).GetComponent<Button> ().interactable = true;
		}
	}

	public void Back()
	{
		_Loading.SetActive(true);
    SceneManager.LoadScene("Garage");
  }

	public void Load_Episode_Clicked(string Episode_Name)
	{
		_Loading.SetActive(true);
		// Every number from 1 to childCount that appears in the name is matched, and the last
		// match wins. For "Episode12" with 12 children, 1, 2 and 12 all match, and 12 is stored.
		for (int i = 1; i <= _Episode_Container.transform.childCount; i++) {
			if (Episode_Name.Contains (i.ToString ())) 
			{
				PlayerPrefs.SetInt ("CurrentEpisode", i);
			}
		}
    // The same scene is loaded for every episode, and "CurrentEpisode" carries the choice.
    SceneManager.LoadScene("Episode1");
  }

	IEnumerator Load_Episode()
	{
		yield return SceneManager.LoadSceneAsync ("Episode1");
	}

	IEnumerator Load_Garage()
	{
		yield return SceneManager.LoadSceneAsync ("Garage");
	}
}
