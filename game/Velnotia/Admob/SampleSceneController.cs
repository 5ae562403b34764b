/*
 * Drives a demo scene through public methods that suit UI buttons. It shows a single banner at the
 * top or bottom, hides it, and loads and shows interstitials through AdmobManager. Each
 * interstitial event is appended as a line to an on-screen text label. Only one banner is kept at
 * a time: each show call destroys the previous banner before requesting a new one.
 */
using UnityEngine;

using Velnotia.Admob;
using GoogleMobileAds.Api;

using UnityEngine.UI;

namespace Velnotia.Admob
{
    public class SampleSceneController : MonoBehaviour {
        public Text infoLabel;

        /// <summary>
        /// Null until the first show call, and replaced on every later show call.
        /// </summary>
        private BannerView banner;

        void Awake(){
            // Keeps this object, and so its banner reference, alive across scene loads.
            GameObject.DontDestroyOnLoad (gameObject);
        }

        public void ShowTopBanner () {
            if (banner != null) {
                banner.Destroy();
            }

            banner = AdmobManager.Instance.RequestBanner(AdPosition.Top, null);
        }


        public void ShowBottomBanner () {
            if (banner != null) {
                banner.Destroy();
            }

            banner = AdmobManager.Instance.RequestBanner(AdPosition.Bottom, null);
        }

        public void HideBanner () {
            // Hides the banner but keeps it, so a later show call still destroys it before
            // creating another.
            if(banner != null)
                banner.Hide();
        }


        public void LoadInterstitial () {
            AdmobManager.Instance.RequestInterstitial();
        }


        public void ShowInterstitial () {
            AdmobManager.Instance.ShowInterstitial();
        }


        public void ClearInfo () {
            // Resets the label to its header line, after which the handlers below append one line
            // per event.
            infoLabel.text = "Info:\n";
        }

        #region Interstitial callback handlers

        public void OnInterstitialLoaded () {
            infoLabel.text += "Interstitial Loaded\n";
        }

        public void OnInterstitialFailedToLoad () {
            infoLabel.text += "Interstitial failed to load\n";
        }

        public void OnInterstitialOpened () {
            infoLabel.text += "Interstitial opened\n";
        }

        public void OnInterstitialClosed () {
            infoLabel.text += "Interstitial closed\n";
        }

        public void OnInterstitialLeavingApp () {
            infoLabel.text += "Interstitial leaving app\n";
        }

        #endregion
    }
}
