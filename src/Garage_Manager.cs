/*
 * Runs the garage screen, where the player browses the children of _Container one at a time and
 * buys them with saved earnings. index picks the shown child and starts at 0. N and P move it and
 * then call Bought_Or_Not_Check to update the price, the Buy button and the Next button. Ownership
 * is stored under the key child name plus index. On first launch, each child except the first gets
 * 1000 added to its "Cost" key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;


public class Garage_Manager : MonoBehaviour {

	InterstitialAd interstitial;
	public GameObject _Loading;

	/// <summary>
	/// This is the position of the shown child in _Container. It is kept between 0 and childCount -
	/// 1 by the guards in N and P.
	/// </summary>
	int index;

	public GameObject _Buy;
	public GameObject _Next;
	public Text _TotalEarning;
	public Text _Curent_Auto_Price;

	public GameObject _Container;
	public GameObject _Specs;

	public Material _BusBodyMat;

	public bool adbool=true;
  void Start()
    {
	  adbool = true;
	  this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
	  AdRequest request = new AdRequest.Builder().Build();
	  this.interstitial.LoadAd(request);

	  Fader.Instance.FadeIn().Pause().FadeOut(3);
	// This key is set to 1 on every start. It equals the ownership key that a child named
	// "AutoMobile0" at index 0 would have.
	PlayerPrefs.SetInt ("AutoMobile00",1);
	PlayerPrefs.SetInt ("Auto",index);
		_TotalEarning.text = PlayerPrefs.GetInt ("TotalEarning").ToString ();

		// The "StartedFirstTime" guard makes the cost bump happen only once. Without it, every
		// visit would add another 1000.
		if (PlayerPrefs.GetInt ("StartedFirstTime") == 0)
		{
			PlayerPrefs.SetInt ("StartedFirstTime", 1);

			// The loop starts at 1, so child 0 keeps a cost of 0, which is what GetInt returns for
			// an unset key.
			for (int i = 1; i < _Container.transform.childCount; i++) 
			{
				PlayerPrefs.SetInt ("Cost" + _Container.transform.GetChild (i).name, PlayerPrefs.GetInt ("Cost" + _Container.transform.GetChild (i).name) + 1000);
				Debug.Log (PlayerPrefs.GetInt ("Cost" + _Container.transform.GetChild (i).name));
			}
		}
			

		Bought_Or_Not_Check ();
    }

  public void WatchThis()
  {
    this.adbool = true;
    if (this.adbool)
    {
      if (this.interstitial.IsLoaded())
      {
        this.interstitial.Show();
        this.adbool = false;
      }
    }
    // The 500 is granted whether or not the ad was loaded and shown.
    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 500);

  }

	public void N()
	{
		// The upper bound stops index at childCount - 1. With 3 children, for example, index can
		// reach 2 but never 3.
		if (index < _Container.transform.childCount - 1)
		{
			if (index > -1)
			{
				_Container.transform.GetChild(index).gameObject.SetActive(false);
			}
			index++;
			_Container.transform.GetChild(index).gameObject.SetActive(true);

			Bought_Or_Not_Check ();
		}
	}

	public void P()
	{
		// The lower bound stops index from going below 0.
		if (index >= 1) 
		{
			if (index < _Container.transform.childCount)
			{
				_Container.transform.GetChild(index).gameObject.SetActive(false);

			}
			index--;
			_Container.transform.GetChild(index).gameObject.SetActive(true);

			Bought_Or_Not_Check ();
		}
	}

	public void Back()
	{
		_Loading.SetActive(true);
    SceneManager.LoadScene("Menu");
  }

	IEnumerator Load_Back_Menu()
	{
		yield return SceneManager.LoadSceneAsync ("Menu");
	}


	public void Next()
	{
		_Loading.SetActive(true);
		PlayerPrefs.SetInt ("Auto", index);
    SceneManager.LoadScene("EpisodeSelection");
  }

	IEnumerator Load_Next()
	{
		yield return SceneManager.LoadSceneAsync ("EpisodeSelection");
	}

	public void Bought_Or_Not_Check()
	{
		// The price is written first and then blanked out if the child is owned.
		_Curent_Auto_Price.text = PlayerPrefs.GetInt ("Cost" + _Container.transform.GetChild (index).name).ToString ();

		// The ownership key joins the name with the index. A child "Bus" at index 2, for example,
		// is checked under "Bus2".
		if(PlayerPrefs.GetInt(_Container.transform.GetChild (index).name + index.ToString())==1)
		{
			_Next.GetComponent<Button> ().interactable = true;
			_Curent_Auto_Price.text = string.Empty;
			_Buy.SetActive (false);
		}
		else
		{
			_Next.GetComponent<Button> ().interactable = false;
				_Buy.SetActive (true);
		}
	}


	public void _Buy_Auto()
	{
		// Buying needs earnings of at least the cost. With 1500 saved and a cost of 1000, the
		// balance becomes 500. With 900 saved, nothing happens.
		if (PlayerPrefs.GetInt ("TotalEarning") >= PlayerPrefs.GetInt ("Cost" + _Container.transform.GetChild (index).name)) 
		{
			PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - PlayerPrefs.GetInt ("Cost" + _Container.transform.GetChild (index).name));
			_TotalEarning.text = PlayerPrefs.GetInt ("TotalEarning").ToString ();
			_TotalEarning.transform.GetComponent<Animation> ().CrossFade ("Blinko");

			PlayerPrefs.SetInt (_Container.transform.GetChild (index).name + index.ToString (), 1);
	
			_Buy.SetActive (false);
			_Curent_Auto_Price.text = string.Empty;
			_Next.GetComponent<Button> ().interactable = true;
		}
	}

}
