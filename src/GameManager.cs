/*
 * Sets up one driving scene and turns UI button presses into stored values and scene changes.
 * Awake zeroes the pause, steer and per-run earning keys. Start prepares the two ad networks and
 * clears the stored game-over result. The drive buttons write "Race" and "Brake" floats to
 * PlayerPrefs. The pause, continue, restart and menu buttons switch Time.timeScale and the pause
 * screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;


public class GameManager : MonoBehaviour {

	InterstitialAd interstitial;
	public GameObject _Pickup_Stops;
	public GameObject _Drop_Stops;

	int _Station_Pickup_Flag;
	int _Station_Drop_Flag;

	public GameObject _Pause_Screen;

	public GameObject Loading;
	public bool adbool=true;
	/// <summary>
	/// Awake runs before Start, so these keys are already zero when the scene's other scripts
	/// begin.
	/// </summary>
	void Awake()
	{
		PlayerPrefs.SetInt ("pausemenu", 0);
		PlayerPrefs.SetFloat ("steer", 0);
		PlayerPrefs.SetInt ("Earning", 0);
	}

	void Start () 
	{
	adbool = true;
    Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
	  AdRequest request = new AdRequest.Builder().Build();
	  this.interstitial.LoadAd(request);

    // Once this is cleared at scene start, any later value was written during this run, such as
    // "Crashed" from LimitOut or "MissionCompleted" from ParkingManager.
    PlayerPrefs.SetString("GameOver", string.Empty);
  }

	public void Set_Drop_Stop()
	{
		_Drop_Stops.SetActive (true);
	}

	public void Sf()
	{
		Fader.Instance.FadeIn ().Pause ().FadeOut (3);
	}

	/// <summary>
	/// "Race" is 1 while the button is held. RaceUp sets it back to 0, and ReverseDown sets it to
	/// -1.
	/// </summary>
	public void RaceDown()
	{
		PlayerPrefs.SetFloat ("Race", 1);
	}

	public void RaceUp()
	{
		PlayerPrefs.SetFloat ("Race", 0);
	}

	public void ReverseDown()
	{
		PlayerPrefs.SetFloat ("Race", -1);
	}

	public void BDown()
	{
		PlayerPrefs.SetFloat ("Brake", 1);
	}

	public void BUp()
	{
		PlayerPrefs.SetFloat ("Brake", 0);
	}

	public void _Pause()
	{
		adbool = true;
    if (this.adbool)
    {
      // A ready Unity ad takes priority, and the interstitial is shown only as the fallback.
      if (Advertisement.IsReady())
      {
        Advertisement.Show();
      }
      else if (this.interstitial.IsLoaded())
      {
        this.interstitial.Show();
      }
    }

    PlayerPrefs.SetInt ("pausemenu", 1);
		_Pause_Screen.SetActive (true);
		// Time.timeScale is static and stays set across scene loads, so _Continue, _Restart and
		// _Menu each put it back to 1.
		Time.timeScale = 0;
	}

	public void _Continue()
	{
		adbool = false;
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("pausemenu", 0);
		_Pause_Screen.SetActive (false);
	}

	public void _Restart()
	{
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("pausemenu", 1);
		Loading.SetActive (true);
		SceneManager.LoadScene ("Episode1");
	}

	public void _Menu()
	{
		Time.timeScale = 1;
		Loading.SetActive (true);
		// The coroutine is started by its name, so renaming Load_Menu breaks this call.
		StartCoroutine ("Load_Menu");
	}

	IEnumerator Load_Menu()
	{
		yield return SceneManager.LoadSceneAsync ("Menu");
	}

	IEnumerator Load_Restart()
	{
		yield return SceneManager.LoadSceneAsync ("Episode1");
	}
}
