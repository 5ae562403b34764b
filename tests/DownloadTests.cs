/*
 * Tests for bundle loading: Baixar wires a loader and a manager with a slider and status text,
 * then frames are stepped while the WWW stub reads a local file a part per frame. The level named
 * in LevelToLoad should load only after the whole file is read, and a missing file should only
 * produce a logged error.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DownloadTests : Cena
{
	static AssetBundleManager Baixar (string url) {
		GameObject objeto = Cenas.Objeto("bundle");
		LoadAssetBundle loader = objeto.AddComponent<LoadAssetBundle>();
		loader.bundleURL = url;
		AssetBundleManager manager = objeto.AddComponent<AssetBundleManager>();
		manager.loader = loader;
		manager.LevelToLoad = "menu1";
		manager.loadingBar = Cenas.Objeto("loadingBar").AddComponent<Slider>();
		manager.status = Cenas.Objeto("status").AddComponent<Text>();
		return manager;
	}

	[Fact]
	public void BundleDownloadShowsProgressThenLoadsTheLevel () {
		string arquivo = Path.GetTempFileName();
		// The stub reads 1000 / 10 + 1 = 101 bytes per tick, so ten ticks are needed and the last
		// reads the remaining 91.
		File.WriteAllBytes(arquivo, new byte[1000]);
		AssetBundleManager manager = Baixar("file://" + arquivo);
		Host.Frames(5);
		// 0.303 is 303/1000, three reads of 101 bytes; the text shows it as 30%.
		Assert.Equal(0.303f, manager.loadingBar.value, 3);
		Assert.Equal("Loading: 30%", manager.status.text);
		Assert.Equal("", Application.loadedLevelName);
		Host.Frames(10);
		Assert.Equal("menu1", Application.loadedLevelName);
		Assert.Contains("AssetBundle loads 1000 bytes of assets", Linhas());
		File.Delete(arquivo);
	}

	[Fact]
	public void FailedDownloadLogsTheErrorAndLoadsNothing () {
		Baixar("file:///nao/existe.unity3d");
		Host.Frames(10);
		Assert.Equal("", Application.loadedLevelName);
		// The stub sets error to "Couldn't open file " plus the path, and the test expects the
		// scripts to log it as an exception and load no level.
		Assert.Contains("Exception: WWW download had an error:Couldn't open file /nao/existe.unity3d", Linhas());
	}
}
