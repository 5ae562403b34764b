/*
 * Keeps an interstitial and a rewarded video cycling through the shared AdmobManager instance.
 * Start requests the first interstitial. The handlers log each ad event. Closing an interstitial
 * requests the next one, and a rewarded video is requested again when it closes or ends, so a
 * fresh ad is being fetched after each one is used.
 */
using UnityEngine;

namespace Velnotia.Admob {
	public class AdmobController : MonoBehaviour {
		
		void Awake (){
		}


		// Use this for initialization
		void Start () {
			AdmobManager.Instance.RequestInterstitial();
		}

		#region Interstitial callback handlers

		public void OnInterstitialLoaded () {
			Debug.Log("Interstitial loaded");
		}



		public void OnInterstitialFailedToLoad () {
			Debug.Log("Interstitial failed to load");
		}


		public void OnInterstitialOpened () {
			Debug.Log ("Interstitial opened");
		}


		public void OnInterstitialClosed () {
			Debug.Log ("Interstitial closed");
			// Requests again at once so another interstitial can be loading before the next show
			// call.
			AdmobManager.Instance.RequestInterstitial();
		}


		public void OnInterstitialLeavingApp () {
			Debug.Log ("Interstitial clicked. Leaving app...");
		}

		#endregion

		#region Rewarded Video callback handlers

		public void OnRewardedVideoLoaded () {
			Debug.Log("Rewarded Video loaded");
		}



		public void OnRewardedVideoFailedToLoad () {
			Debug.Log("Rewarded Video failed to load");
		}


		public void OnRewardedVideoOpened () {
			Debug.Log ("Rewarded Video opened");
		}

		public void OnRewardedVideoClosed () {
			Debug.Log ("RewardedV ideo closed");
			AdmobManager.Instance.RequestRewardBasedVideo();
		}

		public void OnRewardedVideoLeavingApp () {
			Debug.Log ("Rewarded Video clicked. Leaving app...");
		}

		public void OnRewardedVideoStarted () {
			Debug.Log ("Rewarded  Video started");
		}

		public void OnRewardedVideoEnded () {
			Debug.Log ("Rewarded  Video ended. Get your reward!");
			// This request happens on top of the one in OnRewardedVideoClosed, so each of the two
			// events triggers its own request.
			AdmobManager.Instance.RequestRewardBasedVideo();
		}

		#endregion

	}
}
