/*
 * Tests for the garage scene loaded through Cenas: stepping through six bikes, the buttons that
 * depend on ownership, buying against cash, and the views and tracks that decide which race scene
 * loads. Ownership is kept in PlayerPrefs as "moto" plus the number plus "buy", cash under "cash",
 * and the choices under "moto", "view", "fase" and "faseJogada". Buttons are pressed with
 * Cenas.Tocar, and most checks follow a frame so per-frame updates have run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests : Cena
{
	[Fact]
	public void GarageStepsThroughTheSixBikes () {
		PlayerPrefs.SetInt("cash", 250);
		Cenas.Carregar("escolha");
		Host.Frames(1);
		Assert.Equal("$ 250", Cenas.Texto("cash"));
		// The shown bike is spawned as a child of the platform.
		Assert.Same(Achar("plataforma").transform, Achar("moto1(Clone)").transform.parent);
		for (int moto = 2; moto <= 6; moto++) {
			Cenas.Tocar("next");
			Assert.Null(Achar("moto" + (moto - 1) + "(Clone)"));
			Assert.NotNull(Achar("moto" + moto + "(Clone)"));
			Assert.True(Visivel("speed" + moto) && Visivel("preco" + moto) && !Visivel("preco" + (moto - 1)));
		}
		// Bike 6 stands at its own spawn point, while every other bike stands at posInst.
		Assert.Equal(Achar("posInstHarley").transform.position, Achar("moto6(Clone)").transform.position);
		Assert.False(Visivel("next"));
		Assert.True(Visivel("back"));
		for (int moto = 5; moto >= 1; moto--) {
			Cenas.Tocar("back");
			Assert.Equal(Achar("posInst").transform.position, Achar("moto" + moto + "(Clone)").transform.position);
			Assert.True(Visivel("preco" + moto) && !Visivel("preco" + (moto + 1)) && !Visivel("speed" + (moto + 1)));
		}
		Assert.False(Visivel("back"));
		Assert.True(Visivel("next"));
		// Five taps forward and five back, ten in all, each play the side-step sound on the main
		// camera.
		Assert.Equal(10, Tocados(Achar("Main Camera")).Count(som => som == "selectlado"));
	}

	[Fact]
	public void GarageButtonsFollowOwnership () {
		Cenas.Carregar("escolha");
		Host.Frames(1);
		// Bike 1 needs no purchase, so its go button shows from the start.
		Assert.True(Achar("letB").tag == "go" && Visivel("letB") && !Visivel("buyB"));
		Cenas.Tocar("next");
		Host.Frames(1);
		Assert.True(Achar("buyB").tag == "buy" && !Visivel("letB") && Visivel("buyB") && !Visivel("riscado"));
		PlayerPrefs.SetInt("moto2buy", 1);
		// The buttons update a frame after ownership changes in PlayerPrefs, so the check runs
		// during frames rather than only on tapping next.
		Host.Frames(1);
		Assert.True(Achar("buyB").tag == "go" && Visivel("letB") && !Visivel("buyB") && Visivel("riscado"));
	}

	[Fact]
	public void BuyingTakesThePriceOrRefusesForWantOfCash () {
		Cenas.Carregar("escolha");
		int[] precos = { 2000, 3000, 5000, 8000, 12000 };
		for (int moto = 2; moto <= 6; moto++) {
			Cenas.Tocar("next");
			Host.Frames(1);
			PlayerPrefs.SetInt("cash", precos[moto - 2]);
			Cenas.Tocar("buyB");
			// Cash equal to the price is refused: for bike 2, 2000 buys nothing and plays the
			// error sound, while 2001 buys it and leaves 1.
			Assert.Equal(precos[moto - 2], PlayerPrefs.GetInt("cash"));
			Assert.Equal(0, PlayerPrefs.GetInt("moto" + moto + "buy"));
			Assert.Equal("error", Tocados(Achar("Main Camera")).Last());
			PlayerPrefs.SetInt("cash", precos[moto - 2] + 1);
			Cenas.Tocar("buyB");
			Assert.Equal(1, PlayerPrefs.GetInt("cash"));
			Assert.Equal(1, PlayerPrefs.GetInt("moto" + moto + "buy"));
			Assert.Equal("dinheiro", Tocados(Achar("Main Camera")).Last());
		}
	}

	[Fact]
	public void GoRidesTheBikeOffAndTheLongeViewLoadsItsRace () {
		PlayerPrefs.SetInt("moto2buy", 1);
		Cenas.Carregar("escolha");
		escolha garagem = Achar("Main Camera").GetComponent<escolha>();
		Host.Frames(1);
		Cenas.Tocar("next");
		Host.Frames(1);
		GameObject moto = Achar("moto2(Clone)");
		Cenas.Tocar("letB");
		Assert.Equal(2, PlayerPrefs.GetInt("moto"));
		Assert.Equal(new[] { "default" }, moto.animation.played);
		Assert.Null(Achar("moto2(Clone)"));
		Assert.Equal("brum", Tocados(garagem.gameObject).Last());
		// After riding off, the camera moves to (25, -23, -10) and each view button has played
		// exactly one animation.
		Assert.Equal(new Vector3(25, -23, -10), garagem.transform.position);
		Assert.All(new[] { "longe", "perto", "fps" }, visao => Assert.Single(Achar(visao).animation.played));
		Cenas.Tocar("longe");
		Assert.Equal("longe", PlayerPrefs.GetString("view"));
		Assert.Equal("fase3_longe", PlayerPrefs.GetString("faseJogada"));
		Assert.True(garagem.loading.activeSelf);
		Assert.Equal("fase3_longe", Application.loadedLevelName);
	}

	[Fact]
	public void EachViewAndTrackLoadsItsScene () {
		foreach (string visao in new[] { "perto", "fps" }) {
			Cenas.Carregar("escolha");
			Host.Frames(1);
			Cenas.Tocar("letB");
			// Without a track button, each view loads track 3 for that view.
			Cenas.Tocar(visao);
			Assert.Equal(visao, PlayerPrefs.GetString("view"));
			Assert.Equal("fase3_" + visao, PlayerPrefs.GetString("faseJogada"));
			Assert.Equal("fase3_" + visao, Application.loadedLevelName);
		}
		foreach (string visao in new[] { "longe", "perto", "fps" })
			for (int fase = 1; fase <= 3; fase++) {
				Cenas.Carregar("escolha");
				escolha garagem = Achar("Main Camera").GetComponent<escolha>();
				garagem.escolhaView = visao;
				Cenas.Botao("fase" + fase, "fase" + fase, -5, 2);
				Host.Frames(1);
				Cenas.Tocar("fase" + fase);
				Assert.Equal(fase, PlayerPrefs.GetInt("fase"));
				Assert.True(garagem.loadingCanvas.activeSelf);
				Assert.Equal(new Vector3(25, -95, -10), garagem.transform.position);
				// Track and view name the scene as "fase" + track + "_" + view; only track 1 with
				// the perto view uses the name "fase1_pertoo".
				Assert.Equal("fase" + fase + "_" + (fase == 1 && visao == "perto" ? "pertoo" : visao), Application.loadedLevelName);
			}
		Cenas.Carregar("escolha");
		Cenas.Botao("carparking", "carparking", 5, 2);
		Cenas.Tocar("carparking");
		// The carparking button opens a store page rather than loading a scene.
		Assert.Equal("market://details?id=com.example.motogame.simulator", Application.openedURL);
	}
}
