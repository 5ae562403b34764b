/*
 * Tests for the intro, menus, fades, adverts, loading carousel and menu camera. Most load a scene
 * through Cenas and step time with Cenas.Jogar or Host.Frames, checking what is active before and
 * after each expected moment. Values chosen at random are checked by range and by how often each
 * outcome turns up over many runs.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests : Cena
{
	[Fact]
	public void IntroDrawsOnceAndLoadsTheMenuOfItsRange () {
		var menus = new HashSet<string>();
		// Three hundred draws make it very likely that all three menus come up, which the last
		// assertion requires.
		for (int vez = 0; vez < 300; vez++) {
			Cenas.Carregar("intro");
			intro intro = Achar("intro").GetComponent<intro>();
			Host.Frames(1);
			Assert.InRange(intro.escolhaFase, 1, 149);
			// The draw picks the menu by range: 1 to 50 gives menu1, 51 to 100 gives menu2, and
			// 101 to 149 gives menu3.
			Assert.Equal(intro.escolhaFase <= 50 ? "menu1" : intro.escolhaFase <= 100 ? "menu2" : "menu3", Application.loadedLevelName);
			menus.Add(Application.loadedLevelName);
		}
		Assert.Equal(3, menus.Count);
	}

	[Fact]
	public void MenuShowsTheAdvertAndItsButtonsWork () {
		Cenas.Carregar("menu1");
		GameObject propaganda = Achar("menu").GetComponent<menu>().propaganda;
		// On menu1 the advert appears between 0.4 and 0.6 s and the close button hides it at once.
		Cenas.Jogar(0.4f);
		Assert.False(propaganda.activeSelf);
		Cenas.Jogar(0.2f);
		Assert.True(propaganda.activeSelf);
		Cenas.Tocar("fecha");
		Assert.False(propaganda.activeSelf);

		Cenas.Carregar("menu2");
		propaganda = Achar("menu").GetComponent<menu>().propaganda;
		Cenas.Jogar(0.6f);
		Cenas.Tocar("carparking");
		Assert.Equal("market://details?id=com.example.rally.racing", Application.openedURL);
		// On menu2 the advert is still up at 1.5 s and gone by 1.7 s without being closed.
		Cenas.Jogar(0.9f);
		Assert.True(propaganda.activeSelf);
		Cenas.Jogar(0.2f);
		Assert.False(propaganda.activeSelf);

		Cenas.Tocar("play");
		// Play spawns the fade at the menu's position; the menu changes only after 95 frames (1.9
		// s) and before 105.
		Assert.Equal(Achar("menu").transform.position, Achar("fade(Clone)").transform.position);
		Host.Frames(95);
		Assert.Equal("menu2", Application.loadedLevelName);
		Assert.InRange(GUI.color.a, 0.37f, 0.39f);
		Host.Frames(10);
		Assert.Equal("menuEscolha", Application.loadedLevelName);
		// Cenas.Construir and one more frame are needed for the choice menu to move on to the
		// garage.
		Cenas.Construir();
		Host.Frames(1);
		Assert.Equal("escolha", Application.loadedLevelName);
	}

	[Fact]
	public void FadeAlphaStopsAtOne () {
		Cenas.Objeto("fade").AddComponent<fade>().fadeSpeed = 1;
		Cenas.Jogar(1.5f);
		// At speed 1, 1.5 s would give alpha 1.5, so the test checks it is held at 1.
		Assert.Equal(1, GUI.color.a);
	}

	[Fact]
	public void AdvertControlSpawnsOnEverySecondLoad () {
		GameObject propaganda = Host.Prefab("propaganda");
		for (int carga = 1; carga <= 4; carga++) {
			Application.LoadLevel("menu1");
			Cenas.Objeto("controleAds").AddComponent<controleAds>().ads = propaganda;
			Host.Frames(1);
			// The "ads" pref flips each load, 1, 0, 1, 0, and the advert spawns only on loads
			// where it flips to 0, the second and fourth.
			Assert.Equal(carga % 2 == 0, Achar("propaganda(Clone)") != null);
			Assert.Equal(carga % 2, PlayerPrefs.GetInt("ads"));
		}
	}

	[Fact]
	public void PromotionPanelsAlternateAndOpenTheirStorePages () {
		propagandaMenor2 paineis = Cenas.Objeto("paineis").AddComponent<propagandaMenor2>();
		paineis.prop1 = Cenas.Inativo("prop1");
		paineis.prop2 = Cenas.Objeto("prop2");
		Host.Frames(1);
		Assert.True(paineis.prop1.activeSelf && !paineis.prop2.activeSelf);
		// Panels swap by 4.3 s and swap back by 8.5 s; after another 60 s, 68.5 s in all, prop2
		// must be the one showing.
		Cenas.Jogar(4.3f);
		Assert.True(!paineis.prop1.activeSelf && paineis.prop2.activeSelf);
		Cenas.Jogar(4.2f);
		Assert.True(paineis.prop1.activeSelf && !paineis.prop2.activeSelf);
		Cenas.Jogar(60);
		Assert.True(!paineis.prop1.activeSelf && paineis.prop2.activeSelf);

		// Each button opens its own store page.
		paineis.baixarGame();
		Assert.Equal("market://details?id=com.elrevel.racingcar.driving.simulator", Application.openedURL);
		Cenas.Objeto("swat").AddComponent<propagandaSwat>().baixarGame();
		Assert.Equal("market://details?id=com.elrevel.swat.shooter", Application.openedURL);
	}

	[Fact]
	public void LoadingCarouselKeepsTheScreenOnAndTurnsOnce () {
		carrossel_loading carrossel = Cenas.Objeto("carrossel").AddComponent<carrossel_loading>();
		GameObject[] imagens = { Cenas.Objeto("imagem1"), Cenas.Inativo("imagem2"), Cenas.Inativo("imagem3") };
		carrossel.imagem1 = imagens[0];
		carrossel.imagem2 = imagens[1];
		carrossel.imagem3 = imagens[2];
		Host.Frames(1);
		// -1 is the value of SleepTimeout.NeverSleep.
		Assert.Equal(-1, Screen.sleepTimeout);
		// After every 15.05 s the shown image is expected to be 1, then 2, then 0, and to stay at
		// 0: the carousel turns once and stops.
		foreach (int mostrada in new[] { 1, 2, 0, 0 }) {
			Cenas.Jogar(15.05f);
			for (int i = 0; i < 3; i++)
				Assert.Equal(i == mostrada, imagens[i].activeSelf);
		}
	}

	[Fact]
	public void MenuCameraFollowsItsCarAndPropsSpin () {
		GameObject carro = Cenas.Objeto("carro", 1, 2, 3);
		cameraMenu camera = Cenas.Objeto("camera").AddComponent<cameraMenu>();
		camera.carro = carro;
		camera.posicao = new Vector3(0, 1, -4);
		rotate giro = Cenas.Objeto("giro").AddComponent<rotate>();
		Host.Frames(1);
		carro.transform.position = new Vector3(5, 2, 3);
		Host.Frames(49);
		// The camera sits at the car plus its offset: (5, 2, 3) + (0, 1, -4) = (5, 3, -1).
		Assert.Equal(new Vector3(5, 3, -1), camera.transform.position);
		Vector3 frente = giro.transform.rotation * new Vector3(0, 0, 1);
		// A forward of (-0.6428, 0, 0.7660) is a yaw of -40 degrees (modulo 360) after 50 frames,
		// one second of spinning.
		Assert.Equal(-0.6428f, frente.x, 3);
		Assert.Equal(0.7660f, frente.z, 3);
	}
}
