using UnityEngine;
using GoogleMobileAds.Api;
public class BannerCall : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Kept only in a local, so nothing here hides or destroys it.
        BannerView _bannerView = new BannerView("ca-app-pub-0000000000000000/0000000000", AdSize.Banner, AdPosition.TopLeft);
        AdRequest ad = new AdRequest.Builder().Build();
        _bannerView.LoadAd(ad);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
