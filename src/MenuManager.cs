/*
 * Runs the main menu. It fades in, shows the interstitial once after it loads, and offers buttons
 * to open the garage, open external pages, or quit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
public class MenuManager : MonoBehaviour {

	InterstitialAd interstitial;
	public GameObject _Loading;
	public bool adbool=true;

	void Awake()
	{
		Fader.Instance.FadeIn ().Pause().FadeOut (3);
	}

	void Start () 
	{
	adbool = true;
	  this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
	  AdRequest request = new AdRequest.Builder().Build();
	  this.interstitial.LoadAd(request);
	}
	/// <summary>
	/// Update checks every frame until the ad has loaded. After it is shown once, adbool stays
	/// false.
	/// </summary>
	void Update () {
    if (this.adbool)
    {
      if (this.interstitial.IsLoaded())
      {
        this.interstitial.Show();
        this.adbool = false;
      }
    }
  }
	
	public void Play_Button()
	{
		_Loading.SetActive (true);
    SceneManager.LoadScene("Garage");
	}

	IEnumerator Load_Garage()
	{
		yield return SceneManager.LoadSceneAsync ("Garage");
	}

	public void More_Games_Button()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void Privacy()
	{
		Application.OpenURL ("http://studio.example/");
	}

	public void Game_Quit()
	{
    // Application.Quit has no effect in the editor.
    Application.Quit ();
	}
}
