/*
 * Wraps Google Mobile Ads for one scene object. Awake stores this object in the static Instance,
 * so the last one awoken wins, and each request builds an ad for its matching unit id. Every ad
 * event becomes a SendMessage with a fixed name, such as OnInterstitialLoaded, on this GameObject.
 * Any script on it with that method receives the event, and a missing method is ignored.
 */
using UnityEngine;
using GoogleMobileAds.Api;

namespace Velnotia.Admob {
	public class AdmobManager : MonoBehaviour {
		public static AdmobManager Instance;

		public string bannerAdUnitId;
		public string interstitialAdUnitId;
		public string rewardedVideoAdUnitId;

		private InterstitialAd interstitial;
		private bool rewardedVideoHandled;

		void Awake (){
			Instance = this;
		}

		public BannerView RequestBanner (AdPosition position, AdSize size) {
			// A null size falls back to AdSize.SmartBanner.
			BannerView banner = new BannerView(bannerAdUnitId, size ?? AdSize.SmartBanner, position);
			banner.LoadAd(new AdRequest.Builder().Build());
			return banner;
		}

		public void RequestInterstitial () {
			interstitial = new InterstitialAd(interstitialAdUnitId);
			interstitial.OnAdLoaded += (sender, args) => Notify("OnInterstitialLoaded");
			interstitial.OnAdFailedToLoad += (sender, args) => Notify("OnInterstitialFailedToLoad");
			interstitial.OnAdOpening += (sender, args) => Notify("OnInterstitialOpened");
			interstitial.OnAdClosed += (sender, args) => Notify("OnInterstitialClosed");
			interstitial.OnAdLeavingApplication += (sender, args) => Notify("OnInterstitialLeavingApp");
			interstitial.LoadAd(new AdRequest.Builder().Build());
		}

		/// <summary>
		/// Does nothing until RequestInterstitial has run and its ad has loaded.
		/// </summary>
		public void ShowInterstitial () {
			if (interstitial != null && interstitial.IsLoaded())
				interstitial.Show();
		}

		public void RequestRewardBasedVideo () {
			RewardBasedVideoAd rewardedVideo = RewardBasedVideoAd.Instance;
			// RewardBasedVideoAd.Instance is shared, so handlers are attached only on the first
			// request; attaching them again would send each notification once per request.
			if (!rewardedVideoHandled) {
				rewardedVideoHandled = true;
				rewardedVideo.OnAdLoaded += (sender, args) => Notify("OnRewardedVideoLoaded");
				rewardedVideo.OnAdFailedToLoad += (sender, args) => Notify("OnRewardedVideoFailedToLoad");
				rewardedVideo.OnAdOpening += (sender, args) => Notify("OnRewardedVideoOpened");
				rewardedVideo.OnAdStarted += (sender, args) => Notify("OnRewardedVideoStarted");
				// The reward event is reported under the name OnRewardedVideoEnded.
				rewardedVideo.OnAdRewarded += (sender, args) => Notify("OnRewardedVideoEnded");
				rewardedVideo.OnAdClosed += (sender, args) => Notify("OnRewardedVideoClosed");
				rewardedVideo.OnAdLeavingApplication += (sender, args) => Notify("OnRewardedVideoLeavingApp");
			}
			rewardedVideo.LoadAd(new AdRequest.Builder().Build(), rewardedVideoAdUnitId);
		}

		void Notify (string message) {
			gameObject.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
		}
	}
}
