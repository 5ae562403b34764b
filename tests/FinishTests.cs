/*
 * Tests for the end of a race and the results screen, using trigger contacts, PlayerPrefs set up
 * beforehand and timed scene loads. The results scripts read and write the cash, rank, ring and
 * record keys in PlayerPrefs, so each test seeds them before loading. Timings are checked by
 * stepping just before and just after each expected moment.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FinishTests : Cena
{
	[Fact]
	public void TheExamplePlaysFromTheIntroToTheResultsAndBackToTheGarage () {
		// Runs the whole example, then checks key lines of its log and that it ends back in the
		// garage.
		Program.Main();
		string[] linhas = Linhas();
		Assert.Contains("The garage shows $ 0", linhas);
		Assert.Contains("Cash after trying to buy bike 2: 0", linhas);
		Assert.Contains("The race camera follows jogador(Clone)", linhas);
		Assert.Contains("Rank 99/100, rings 1", linhas);
		Assert.Contains("The results show 99* and $ 100; cash is 100", linhas);
		Assert.Equal("The garage shows $ 100", linhas.Last());
	}

	[Fact]
	public void FinishLinePlaysFadesAndLoadsTheResults () {
		chegada linha = Gatilho("chegada", 10).AddComponent<chegada>();
		linha.audio.clip = Cenas.Som("chegada");
		linha.fade = Cenas.Inativo("fade");
		GameObject jogador = Jogador();
		Host.Frames(1);
		Entrar(jogador, linha.gameObject);
		Assert.Equal(new[] { "chegada" }, Tocados(linha.gameObject));
		// Times add up from entry: the fade is still off at 0.4 s and on at 0.6 s; the results
		// level is absent at 1.9 s and loaded at 2.1 s.
		Cenas.Jogar(0.4f);
		Assert.False(linha.fade.activeSelf);
		Cenas.Jogar(0.2f);
		Assert.True(linha.fade.activeSelf);
		Cenas.Jogar(1.3f);
		Assert.Equal("", Application.loadedLevelName);
		Cenas.Jogar(0.2f);
		Assert.Equal("final", Application.loadedLevelName);
	}

	[Fact]
	public void EndTriggerSwitchesToTheSecondCamera () {
		fimGame fim = Gatilho("fim", 10).AddComponent<fimGame>();
		fim.fim = Cenas.Som("fim");
		fim.cameraC = Cenas.Objeto("cameraC");
		fim.cameraC.AddComponent<AudioSource>().Play();
		fim.camera2 = Cenas.Objeto("camera2");
		GameObject jogador = Jogador();
		Host.Frames(1);
		Assert.False(fim.camera2.activeSelf);
		Entrar(jogador, fim.gameObject);
		// Entering must disable the first camera and stop its audio, not just hide it.
		Assert.False(fim.cameraC.activeSelf || fim.cameraC.audio.isPlaying);
		Assert.True(fim.camera2.activeSelf);
		Assert.Equal(new[] { "fim" }, Tocados(fim.gameObject));
	}

	[Fact]
	public void ResultsPayForThePlaceAndLeaveThroughTheSceneLoader () {
		// Rank 97 with 50 cash: the screen shows a $ 300 payout, cash becomes 350 and the "bateu"
		// flag is reset to "false".
		PlayerPrefs.SetInt("posicao_jogador", 97);
		PlayerPrefs.SetInt("cash", 50);
		PlayerPrefs.SetString("bateu", "true");
		PlayerPrefs.SetString("faseJogada", "fase2_fps");
		Cenas.Carregar("final");
		final_cena final = Achar("final").GetComponent<final_cena>();
		Host.Frames(1);
		Assert.Equal("97*", Cenas.Texto("rank"));
		Assert.Equal("$ 300", Cenas.Texto("score"));
		Assert.Equal(350, PlayerPrefs.GetInt("cash"));
		Assert.Equal("false", PlayerPrefs.GetString("bateu"));
		final.chamarFases();
		Assert.True(final.telaLoading.activeSelf);
		Assert.Equal(new[] { "brum" }, Tocados(final.gameObject));
		// The chosen race must load between 0.8 and 1.0 s after the call, not at once.
		Cenas.Jogar(0.8f);
		Assert.Equal("final", Application.loadedLevelName);
		Cenas.Jogar(0.2f);
		Assert.Equal("fase2_fps", Application.loadedLevelName);

		Cenas.Carregar("final");
		Host.Frames(1);
		Achar("final").GetComponent<final_cena>().chamarMenu();
		Cenas.Jogar(1);
		Assert.Equal("escolha", Application.loadedLevelName);
		// The second visit pays another 300, taking cash from 350 to 650, and the menu route loads
		// the garage within a second.
		Assert.Equal(650, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void ResultDigitsAddTheRingsOnceKeepTheRecordAndShowTheCash () {
		PlayerPrefs.SetInt("rings", 12);
		PlayerPrefs.SetInt("cash", 335);
		PlayerPrefs.SetInt("records", 7);
		Digitos(Cenas.Objeto("score_gameOver").AddComponent<score_gameOver>(), "a");
		Digitos(Cenas.Objeto("score_record").AddComponent<score_record>(), "r");
		Digitos(Cenas.Objeto("scoreTotal").AddComponent<scoreTotal>(), "t");
		Host.Frames(5);
		// Twelve rings added once over five frames: 335 + 12 = 347, not 335 + 60.
		Assert.Equal(347, PlayerPrefs.GetInt("cash"));
		Assert.Equal("c0 d1 u2", Mostra("a"));
		// The record rises from 7 to 12 because the rings exceed it; lowering rings to 3
		// afterwards must leave it at 12.
		Assert.Equal(12, PlayerPrefs.GetInt("records"));
		Assert.Equal("c0 d1 u2", Mostra("r"));
		Assert.Equal("c3 d4 u7", Mostra("t"));
		PlayerPrefs.SetInt("rings", 3);
		Host.Frames(1);
		Assert.Equal(12, PlayerPrefs.GetInt("records"));
	}
}
