/*
 * On start, initializes Appodeal and shows an ad at once if either checked ad type has already
 * loaded; otherwise it waits half a second and spawns the adsInter object in its place.
 */
using UnityEngine;
using System.Collections;
using StartApp;
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using AppodealAds;

public class AppodealInterstitialAds : MonoBehaviour {
	public string appKey;
	public GameObject adsInter;
	public bool mostrouAds;
	// Use this for initialization
	void Start ()
	{
		//unidade app nova
		appKey = "YOUR_APPODEAL_APP_KEY";
		

		Appodeal.disableNetwork ("admob");
		Appodeal.initialize (appKey, 3); 

		if (Appodeal.isLoaded (2) || Appodeal.isLoaded (1)) {
			
			Appodeal.show (3);
			mostrouAds = true;
		}


		if(!mostrouAds)
			StartCoroutine (propaganda ());
	}
	
	IEnumerator propaganda ()
	{
		// The delay runs only when no Appodeal ad was shown in Start.
		yield return new WaitForSeconds (0.5f);
		Instantiate (adsInter, transform.position, transform.rotation);
	}



}
