using UnityEngine;
using StartApp;

public class adspreparar : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
		// Prepares a StartApp ad without showing it.
		StartAppWrapper.init (); //init SDK
		StartAppWrapper.loadAd ();
	}
	
	
}
