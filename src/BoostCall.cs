using UnityEngine;
using ChartboostSDK;
public class BoostCall : MonoBehaviour {
    public bool adbool = true;
	// Use this for initialization
	void Start () {
        Chartboost.cacheInterstitial(CBLocation.Default);

    }
	
	// Update is called once per frame
	void Update () {
        if(adbool)
        {
            
            Chartboost.showInterstitial(CBLocation.Default);
            // Cleared so the interstitial shows once, unless something sets adbool true again.
            adbool = false;
        }
	}
}
