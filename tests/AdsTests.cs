/*
 * Tests for the ad scripts: each test builds a scene by hand from Cenas objects, steps frames or
 * seconds, and checks console lines and the components' mostrouAds flags. The available count on
 * AdNetwork is set before components are created, so each case runs under a fixed network state.
 * Cena's constructor empties the scene, prefs and console first, so Linhas holds only what a test
 * causes.
 */
using System.Linq;
using AppodealAds.Unity.Common;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Velnotia.Admob;
using Xunit;

public class AdsTests : Cena
{
	[Fact]
	public void StartAppAdIsPreparedThenShownHalfASecondLater () {
		Cenas.Objeto("adspreparar").AddComponent<adspreparar>();
		Host.Frames(1);
		Assert.Equal(new[] { "StartApp: initialised", "StartApp: ad loaded" }, Linhas());
		Cenas.Objeto("ads").AddComponent<ads>();
		Cenas.Jogar(0.4f);
		Assert.DoesNotContain("StartApp: ad shown", Linhas());
		Cenas.Jogar(0.2f);
		Assert.Equal(new[] { "StartApp: ad shown", "StartApp: ad loaded" }, Linhas().Skip(4));
	}

	[Fact]
	public void AppodealShowsALoadedAdOrFallsBack () {
		// With a count of 0, the test expects neither component to mark an ad as shown, the other
		// network's ad to appear instead and the adsInter prefab to be spawned between 0.4 and 0.6
		// s.
		AdNetwork.available = 0;
		AppodealInterstitialAds interstitial = Cenas.Objeto("interstitial").AddComponent<AppodealInterstitialAds>();
		interstitial.adsInter = Host.Prefab("adsInter");
		adsMorreu morreu = Cenas.Objeto("adsMorreu").AddComponent<adsMorreu>();
		Host.Frames(1);
		Assert.False(interstitial.mostrouAds || morreu.mostrouAds);
		Assert.Contains("StartApp: ad shown", Linhas());
		Assert.Contains("Appodeal: initialised for ad types 3", Linhas());
		Cenas.Jogar(0.4f);
		Assert.Null(Achar("adsInter(Clone)"));
		Cenas.Jogar(0.2f);
		Assert.NotNull(Achar("adsInter(Clone)"));

		// Loading the empty level removes every object not kept on load, so the second half starts
		// from an empty scene; clearing the writer makes the later counts cover only that half.
		Application.LoadLevel("");
		console.GetStringBuilder().Clear();
		AdNetwork.available = 3;
		interstitial = Cenas.Objeto("interstitial").AddComponent<AppodealInterstitialAds>();
		interstitial.adsInter = Host.Prefab("adsInter");
		Host.Frames(1);
		// The count is lowered between the two components, and the test expects both to show an
		// ad, so exactly two shown lines, no prefab clone and no line from the other network.
		AdNetwork.available = 2;
		morreu = Cenas.Objeto("adsMorreu").AddComponent<adsMorreu>();
		Cenas.Jogar(1);
		Assert.True(interstitial.mostrouAds && morreu.mostrouAds);
		Assert.Null(Achar("adsInter(Clone)"));
		Assert.Equal(2, Linhas().Count(linha => linha.StartsWith("Appodeal: ad shown")));
		Assert.DoesNotContain(Linhas(), linha => linha.StartsWith("StartApp"));
	}

	[Fact]
	public void AdmobControllerPreloadsAndRequestsAgainAfterEachClose () {
		GameObject objeto = Cenas.Objeto("admob");
		AdmobManager manager = objeto.AddComponent<AdmobManager>();
		manager.interstitialAdUnitId = "interstitial";
		manager.rewardedVideoAdUnitId = "video";
		objeto.AddComponent<AdmobController>();
		Host.Frames(1);
		Assert.Equal(new[] { "Interstitial loaded" }, Linhas());
		// Showing runs synchronously here: opened, closed and a fresh load appear before the call
		// returns, which is why the next request follows each close.
		AdmobManager.Instance.ShowInterstitial();
		Assert.Equal(new[] { "Interstitial loaded", "Interstitial opened", "Interstitial closed", "Interstitial loaded" }, Linhas());
		console.GetStringBuilder().Clear();
		AdmobManager.Instance.RequestRewardBasedVideo();
		RewardBasedVideoAd.Instance.Show();
		// The test expects three load lines in all after one request and one show; the reward line
		// keeps the double space that the script logs.
		Assert.Equal(3, Linhas().Count(linha => linha == "Rewarded Video loaded"));
		Assert.Contains("Rewarded  Video ended. Get your reward!", Linhas());
	}

	[Fact]
	public void SampleSceneShowsBannersAndLogsInterstitialEvents () {
		GameObject objeto = Cenas.Objeto("amostra");
		AdmobManager manager = objeto.AddComponent<AdmobManager>();
		manager.bannerAdUnitId = "banner";
		SampleSceneController amostra = objeto.AddComponent<SampleSceneController>();
		amostra.infoLabel = Cenas.Objeto("info").AddComponent<Text>();
		// Showing the bottom banner destroys the top one first, and hiding only hides it, as the
		// expected four lines record.
		amostra.ShowTopBanner();
		amostra.ShowBottomBanner();
		amostra.HideBanner();
		Assert.Equal(new[] { "Banner shown at the Top", "Banner at the Top destroyed", "Banner shown at the Bottom", "Banner at the Bottom hidden" }, Linhas());
		amostra.ClearInfo();
		// With no interstitial unit id set, loading fails and the label gets only the failure
		// line; ClearInfo resets it to the "Info:" heading.
		amostra.LoadInterstitial();
		amostra.ShowInterstitial();
		Assert.Equal("Info:\nInterstitial failed to load\n", amostra.infoLabel.text);
		manager.interstitialAdUnitId = "interstitial";
		amostra.ClearInfo();
		amostra.LoadInterstitial();
		amostra.ShowInterstitial();
		Assert.Equal("Info:\nInterstitial Loaded\nInterstitial opened\nInterstitial closed\n", amostra.infoLabel.text);
		// The object is destroyed and a frame stepped so its removal takes effect before the next
		// test.
		Object.Destroy(objeto);
		Host.Frames(1);
	}
}
