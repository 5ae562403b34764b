/*
 * On start, initializes the StartApp SDK and requests an ad; half a second later it shows that ad
 * and requests the next one.
 */
using UnityEngine;
using System.Collections;
using StartApp;
using System.Collections.Generic;

public class ads : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
		StartAppWrapper.init (); //init SDK
		StartAppWrapper.loadAd ();

			StartCoroutine (propaganda ());
	}
	
	IEnumerator propaganda ()
	{
		yield return new WaitForSeconds (0.5f);
		StartAppWrapper.showAd ();
		StartAppWrapper.loadAd ();
	}
}
