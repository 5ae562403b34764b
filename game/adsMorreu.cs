/*
 * On start, initializes Appodeal and shows an ad if either checked type has loaded; if none was
 * shown, it falls back to StartApp and shows an ad straight away.
 */
using UnityEngine;
using StartApp;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using AppodealAds;

public class adsMorreu : MonoBehaviour {
	public string appKey;
	public bool mostrouAds;
	// Use this for initialization
	void Start ()
	{
		//unidade app nova
		appKey = "YOUR_APPODEAL_APP_KEY";
		

		Appodeal.disableLocationPermissionCheck ();
		
		Appodeal.initialize (appKey, 3); 

		if (Appodeal.isLoaded (2) || Appodeal.isLoaded (1)) {
			
			Appodeal.show (3);
			mostrouAds = true;
		}


		if (!mostrouAds) {
			StartAppWrapper.init (); //init SDK
			StartAppWrapper.loadAd ();
			StartAppWrapper.showAd ();
			// The second load request after showing readies the next StartApp ad.
			StartAppWrapper.loadAd ();

		}
	}
}
