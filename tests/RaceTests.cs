/*
 * Play-mode tests for a motorbike race that load the race scenes or build small scenes from
 * components, advance time by frames or seconds, and check the results. Between steps they read
 * the shared PlayerPrefs keys the scripts use to communicate: "moto" selects the bike, "bateu"
 * flags a crash, "tempo_corrida" holds the clock, "rings" counts pickups, and "posicao_jogador"
 * holds the race place. Each test sets any key it relies on before loading or stepping, because
 * these values carry over from earlier steps.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Cena
{
	/// <summary>
	/// Names of camera_fps's six prefab fields, in order, so index i holds the prefab for bike i +
	/// 1.
	/// </summary>
	static readonly string[] campos = { "motoAmarela", "motoVermelha", "motoBranca", "motoAzul", "motoPreta", "motoHarley" };

	[Fact]
	public void RaceCameraSpawnsTheSavedBikeFollowsItAndEndsOnce () {
		// Loads the scene once for each saved bike, 1 to 6. Bike 1's clone is named
		// "jogador(Clone)" and bike n's clone is named "jogador n(Clone)".
		for (int moto = 1; moto <= 6; moto++) {
			PlayerPrefs.SetInt("moto", moto);
			Cenas.Carregar("fase3_longe");
			Host.Frames(1);
			Assert.Equal(moto == 1 ? "jogador(Clone)" : "jogador " + moto + "(Clone)", Achar("Main Camera").GetComponent<camera>().carro.name);
		}
		// After the loop, the last spawned bike is the sixth, which must appear at posHarley
		// instead of the usual start.
		GameObject harley = Achar("jogador 6(Clone)");
		Assert.Equal(Achar("posHarley").transform.position, harley.transform.position);
		Assert.Null(Achar("clicktocontinue"));
		Cenas.Jogar(0.5f);
		// Half a second in, the camera trails the bike at a fixed offset: 3 up and 8 behind.
		Assert.Equal(new Vector3(0, 3, -8), Achar("Main Camera").transform.position - harley.transform.position);
		PlayerPrefs.SetString("bateu", "true");
		// Setting "bateu" starts the ending, and the ad object must appear between 1.9 and 2.1
		// seconds later, not earlier.
		Cenas.Jogar(1.9f);
		Assert.Null(Achar("adsMorreu(Clone)"));
		Cenas.Jogar(0.2f);
		Assert.NotNull(Achar("adsMorreu(Clone)"));
		// Counting the log lines checks that the ad service was initialised exactly once, not once
		// per frame after the crash.
		Assert.Equal(1, Linhas().Count(linha => linha == "Appodeal: initialised for ad types 3"));
		Host.Frames(50);
		Assert.Equal("final", Application.loadedLevelName);
	}

	[Fact]
	public void FirstPersonCameraSpawnsTheFpsBikeAndMovesBackForTheHarley () {
		string[] nomes = { "jogador_fps", "jogador2_fps", "jogador3_fps", "jogador4_fps", "jogador5_fps", "jogador6_fps" };
		for (int moto = 1; moto <= 6; moto++) {
			// PlayerPrefs is set after the level loads but before the first frame, so camera_fps
			// reads the choice when it starts.
			Application.LoadLevel("fase3_fps");
			PlayerPrefs.SetInt("moto", moto);
			camera_fps seguir = Cenas.CameraPrincipal(0, 1, 0).AddComponent<camera_fps>();
			seguir.pos = Cenas.Objeto("pos");
			seguir.posHarley = Cenas.Objeto("posHarley", 0, 0, 2);
			seguir.clicktocontinue = Cenas.Objeto("clicktocontinue");
			// Wires all six prefabs into the fields named in campos, so only the "moto" value
			// decides which one spawns.
			for (int i = 0; i < 6; i++)
				Cenas.Ligar(seguir, campos[i], Host.Prefab(nomes[i]));
			Host.Frames(1);
			Assert.Same(Achar(nomes[moto - 1] + "(Clone)"), seguir.carro);
			Assert.False(seguir.clicktocontinue.activeSelf);
		}
		GameObject harley = Achar("jogador6_fps(Clone)");
		// Moving the Harley clone checks that the camera follows it with a backward shift: bike at
		// (1, 0, 5) gives a camera at (1, 1, 4.79).
		harley.transform.position = new Vector3(1, 0, 5);
		Host.Frames(1);
		Assert.Equal(new Vector3(1, 1, 4.79f), Achar("Main Camera").transform.position);
	}

	[Fact]
	public void BikeRidesAcceleratesEasesBrakesAndLeans () {
		PlayerPrefs.SetInt("moto", 1);
		Cenas.Carregar("fase3_longe");
		// Removing the obstacle keeps the bike riding without a crash while speeds and leaning are
		// measured.
		Object.Destroy(Achar("obstaculo"));
		Host.Frames(2);
		Assert.Equal("false", PlayerPrefs.GetString("bateu"));
		Assert.Equal(100, PlayerPrefs.GetInt("posicao_jogador"));
		Assert.Equal(100, PlayerPrefs.GetInt("posicao_oponente"));
		GameObject moto = Achar("jogador(Clone)");
		movimentoPlayer movimento = moto.GetComponent<movimentoPlayer>();
		acelerarDesacelerar botoes = Achar("acelerar").GetComponent<acelerarDesacelerar>();
		float z = moto.transform.position.z;
		Host.Frames(1);
		// With no input, one frame advances the bike 0.1 along z, which is its starting
		// displacement.
		Assert.Equal(z + 0.1f, moto.transform.position.z, 4);

		botoes.acelerar();
		Cenas.Jogar(1);
		Assert.True(movimento.acelerando.activeSelf);
		// One second of accelerating raises the displacement from 0.1 into 0.13–0.15, and the
		// "acelerando" marker turns on.
		Assert.InRange(movimento.deslocamento, 0.13f, 0.15f);
		botoes.desacelerar();
		Cenas.Jogar(1);
		Assert.False(movimento.acelerando.activeSelf);
		// Releasing eases the speed down gradually: after a second it is between 0.05 and 0.1, not
		// back to zero.
		Assert.InRange(movimento.deslocamento, 0.05f, 0.1f);
		botoes.acelerar();
		Cenas.Jogar(1);
		// The audio is started by hand so the check below proves that braking stops it.
		moto.audio.Play();
		botoes.freiar();
		Cenas.Jogar(1);
		Assert.False(moto.audio.isPlaying || movimento.acelerando.activeSelf);
		Assert.True(movimento.deslocamento <= 0.1f);

		// A negative tilt on x must play "left" and push the rigidbody toward negative x. The
		// positive tilt below plays "rigth" at speed 1.5.
		Input.acceleration = new Vector3(-0.2f, 0, 0);
		Host.Frames(1);
		Assert.Equal("left", moto.animation.played.Last());
		Assert.True(moto.GetComponent<Rigidbody>().velocity.x < 0);
		Input.acceleration = new Vector3(0.2f, 0, 0);
		Host.Frames(1);
		Assert.Equal("rigth", moto.animation.played.Last());
		Assert.Equal(1.5f, moto.animation["rigth"].speed);
		Assert.Equal("false", PlayerPrefs.GetString("bateu"));
	}

	[Fact]
	public void FirstPersonBikePlaysCrashOnObstacles () {
		// Builds a first-person bike by hand, with the components movimentoFP needs, starting at
		// 0.1 displacement with a 0.3 cap.
		GameObject moto = Cenas.Objeto("jogador_fps", 0, 0, 0, "jogador");
		moto.AddComponent<Collider>();
		moto.AddComponent<Rigidbody>();
		moto.AddComponent<Animation>();
		moto.AddComponent<AudioSource>();
		movimentoFP movimento = moto.AddComponent<movimentoFP>();
		movimento.acelerando = Cenas.Inativo("acelerando");
		movimento.deslocamento = 0.1f;
		movimento.deslocamentoMaximo = 0.3f;
		Cenas.Botao("obstaculo", "obs", 0, 0, 8);
		acelerarDesacelerar botoes = Cenas.Objeto("acelerar").AddComponent<acelerarDesacelerar>();
		botoes.acelerar();
		Cenas.Jogar(0.2f);
		Assert.True(movimento.acelerando.activeSelf);
		Assert.InRange(movimento.deslocamento, 0.13f, 0.15f);
		// At 0.2 seconds the bike has not yet reached the obstacle 8 units ahead, so no animation
		// has played.
		Assert.Empty(moto.animation.played);
		Cenas.Jogar(1);
		Assert.Equal(new[] { "crash" }, moto.animation.played);
		botoes.desacelerar();
		Host.Frames(5);
		// Decelerating after the crash must still play the sound exactly once, while the
		// "acelerando" marker goes off.
		Assert.True(moto.audio.isPlaying && !movimento.acelerando.activeSelf);
		Assert.Single(moto.audio.played);
	}

	[Fact]
	public void OvertakingARivalLowersThePlace () {
		PlayerPrefs.SetInt("moto", 1);
		Cenas.Carregar("fase3_longe");
		GameObject rival = Achar("oponente");
		Host.Frames(10);
		// The rival moves forward alone, reaching z 9 after 10 frames.
		Assert.Equal(9, rival.transform.position.z, 3);
		Achar("acelerar").GetComponent<acelerarDesacelerar>().acelerar();
		// Capped at 600 frames, so a bike that never passes the rival makes the test fail instead
		// of hanging.
		for (int quadro = 0; quadro < 600 && Cenas.Texto("Canvas/rank") != "99/100"; quadro++)
			Host.Frames(1);
		Assert.Equal("99/100", Cenas.Texto("Canvas/rank"));
		Assert.Equal(99, PlayerPrefs.GetInt("posicao_jogador"));
		Assert.Equal(new[] { "ultrapassou" }, Tocados(rival));
		// The overtaken rival is removed about one second later, between 0.9 and 1.1 seconds.
		Cenas.Jogar(0.9f);
		Assert.NotNull(Achar("oponente"));
		Cenas.Jogar(0.2f);
		Assert.Null(Achar("oponente"));

		movimentoPlayer2 outro = Cenas.Objeto("outro").AddComponent<movimentoPlayer2>();
		Host.Frames(10);
		// movimentoPlayer2 moves backward: 10 frames take it from 0 to -2 on z.
		Assert.Equal(-2, outro.transform.position.z, 3);
	}

	[Fact]
	public void HittingTheObstacleCrashesTheBikeFpsNameFirst () {
		PlayerPrefs.SetInt("moto", 1);
		Cenas.Carregar("fase3_longe");
		Host.Frames(1);
		// A jogador_fps instance is added beside the regular bike, and colisao must pick it as jog
		// even though both exist.
		GameObject fps = (GameObject)Object.Instantiate(Host.Prefab("jogador_fps"), Vector3.zero, Quaternion.identity);
		fps.AddComponent<Animation>();
		GameObject obstaculo = Achar("obstaculo");
		Cenas.Jogar(1.1f);
		Assert.Same(fps, obstaculo.GetComponent<colisao>().jog);
		obstaculo.transform.position = Achar("jogador(Clone)").transform.position;
		Host.Frames(1);
		Assert.Equal("true", PlayerPrefs.GetString("bateu"));
		Assert.Equal(new[] { "crash" }, fps.animation.played);
		// The crash plays once at double speed, the camera music stops, and the obstacle plays its
		// own sound.
		Assert.Equal(2, fps.animation["crash"].speed);
		Assert.False(Achar("Main Camera").audio.isPlaying);
		Assert.Equal(new[] { "colisao" }, Tocados(obstaculo));
	}

	[Fact]
	public void RaceClockCountsDownAndEndsTheRaceOnce () {
		hudTempo hud = Cenas.Objeto("hud").AddComponent<hudTempo>();
		Digitos(hud);
		hud.timesup = Cenas.Inativo("timesup");
		hud.gameObject.AddComponent<AudioSource>();
		hud.gameOver = Cenas.Som("gameOver");
		Host.Frames(51);
		// The clock starts at 70, and 51 frames take one second off. The three digit objects show
		// hundreds, tens and units, so 69 reads c0 d6 u9.
		Assert.Equal(69, PlayerPrefs.GetInt("tempo_corrida"));
		Assert.Equal("c0 d6 u9", Mostra());
		// Overwriting the key shows the HUD reads PlayerPrefs every tick: 347 minus one second is
		// 346, shown as c3 d4 u6.
		PlayerPrefs.SetInt("tempo_corrida", 347);
		Cenas.Jogar(1);
		Assert.Equal("c3 d4 u6", Mostra());
		PlayerPrefs.SetInt("tempo_corrida", 101);
		Cenas.Jogar(1);
		Assert.Equal("c1 d0 u0", Mostra());
		// Reaching zero sets "bateu" and shows timesup.
		PlayerPrefs.SetInt("tempo_corrida", 1);
		Cenas.Jogar(1);
		Assert.Equal("c0 d0 u0", Mostra());
		Assert.Equal("true", PlayerPrefs.GetString("bateu"));
		Assert.True(hud.timesup.activeSelf);
		// Clearing "bateu" after the end and waiting two seconds checks that the clock does not
		// end the race again, and "gameOver" played only once.
		PlayerPrefs.SetString("bateu", "false");
		Cenas.Jogar(2);
		Assert.Equal("false", PlayerPrefs.GetString("bateu"));
		Assert.Equal(new[] { "gameOver" }, Tocados(hud.gameObject));
	}

	[Fact]
	public void OtherClocksShowTheirCountdown () {
		timerHud timer = Cenas.Objeto("timerHud").AddComponent<timerHud>();
		timer.textTempo = Cenas.Objeto("textTempo").AddComponent<Text>();
		timer.timesup = Cenas.Inativo("timesup");
		timer.gameObject.AddComponent<AudioSource>();
		timer.gameOver = Cenas.Som("gameOver");
		// Just over two seconds takes this clock from 70 to 68.
		Cenas.Jogar(2.02f);
		Assert.Equal("68", timer.textTempo.text);
		PlayerPrefs.SetInt("tempo_corrida", 1);
		Cenas.Jogar(3);
		Assert.Equal("0", timer.textTempo.text);
		Assert.Equal("true", PlayerPrefs.GetString("bateu"));
		Assert.True(timer.timesup.activeSelf);
		Assert.Equal(new[] { "gameOver" }, Tocados(timer.gameObject));
		// Each remaining clock starts after a level load, so objects from the previous case play
		// no part.
		Application.LoadLevel("");
		Cenas.Objeto("cronometro").AddComponent<cronometro>();
		Cenas.Jogar(1.02f);
		Assert.Equal("69", Linhas().Last());
		Application.LoadLevel("");
		time relogio = Cenas.Objeto("time").AddComponent<time>();
		relogio.tempo = 10;
		relogio.text = Cenas.Objeto("texto").AddComponent<GUIText>();
		Cenas.Jogar(1.02f);
		Assert.Equal("9", relogio.text.text);
	}

	[Fact]
	public void CheckpointAddsTimeAndBlinksToHidden () {
		refreshTempo checkpoint = Gatilho("checkpoint", 10).AddComponent<refreshTempo>();
		checkpoint.colect = Cenas.Som("colect");
		checkpoint.checkpoint = Cenas.Objeto("bandeira");
		GameObject jogador = Jogador();
		PlayerPrefs.SetInt("tempo_corrida", 5);
		Host.Frames(1);
		Entrar(jogador, checkpoint.gameObject);
		// Entering the checkpoint adds 70 seconds: 5 becomes 75. The rider also plays "empinar".
		Assert.Equal(75, PlayerPrefs.GetInt("tempo_corrida"));
		Assert.Equal(new[] { "empinar" }, jogador.animation.played);
		Assert.Equal(new[] { "colect" }, Tocados(checkpoint.gameObject));
		Assert.True(checkpoint.checkpoint.activeSelf);
		// The flag blinks: hidden at 0.2 seconds, shown again by 0.36, and hidden for good within
		// the next 2 seconds.
		Cenas.Jogar(0.2f);
		Assert.False(checkpoint.checkpoint.activeSelf);
		Cenas.Jogar(0.16f);
		Assert.True(checkpoint.checkpoint.activeSelf);
		Cenas.Jogar(2);
		Assert.False(checkpoint.checkpoint.activeSelf);
	}

	[Fact]
	public void RingsCountPickupsAndComeBack () {
		PlayerPrefs.SetInt("rings", 5);
		scoreHud hud = Cenas.Objeto("scoreHud").AddComponent<scoreHud>();
		hud.qtd = Cenas.Objeto("qtd").AddComponent<Text>();
		Digitos(Cenas.Objeto("score_ativar").AddComponent<score_ativar>());
		ring anel = Gatilho("ring", 10).AddComponent<ring>();
		anel.colect = Cenas.Som("colect");
		GameObject jogador = Jogador();
		Host.Frames(1);
		// The saved count of 5 is reset, so the HUD shows 0 after the first frame and one pickup
		// makes it 1.
		Assert.Equal("0", hud.qtd.text);
		Entrar(jogador, anel.gameObject);
		Assert.Equal(1, PlayerPrefs.GetInt("rings"));
		Assert.False(Visivel("ring"));
		Assert.Equal(new[] { "colect" }, Tocados(anel.gameObject));
		Host.Frames(1);
		Assert.Equal("1", hud.qtd.text);
		Assert.Equal("c0 d0 u1", Mostra());
		// A collected ring is hidden, then shown again within 2 seconds.
		Cenas.Jogar(2);
		Assert.True(Visivel("ring"));
	}

	[Fact]
	public void RoadSectionSpawnsTheNextAndGoesTenSecondsLater () {
		geraCenario secao = Gatilho("secao", 10).AddComponent<geraCenario>();
		secao.terreno2 = Host.Prefab("terreno2");
		secao.posGer = Cenas.Objeto("posGer", 0, 0, 50);
		GameObject jogador = Jogador();
		Host.Frames(1);
		Entrar(jogador, secao.gameObject);
		// The next road piece spawns at posGer, 50 units ahead.
		Assert.Equal(new Vector3(0, 0, 50), Achar("terreno2(Clone)").transform.position);
		// The section itself stays for 10 seconds and is gone between 9.9 and 10.1 seconds.
		Cenas.Jogar(9.9f);
		Assert.NotNull(Achar("secao"));
		Cenas.Jogar(0.2f);
		Assert.Null(Achar("secao"));
	}

	[Fact]
	public void FinalSectionPicksTheTerrainOfItsDrawAndGoesSixSecondsLater () {
		// Each case forces the draw and checks that exactly one terrain spawns: 10 gives terreno2,
		// 11 gives terreno3, and 22 gives terreno4.
		foreach ((int sorteio, string terreno) in new[] { (10, "terreno2"), (11, "terreno3"), (22, "terreno4") }) {
			Application.LoadLevel("");
			geraCenarioFinal secao = Gatilho("secao", 10).AddComponent<geraCenarioFinal>();
			secao.terreno2 = Host.Prefab("terreno2");
			secao.terreno3 = Host.Prefab("terreno3");
			secao.terreno4 = Host.Prefab("terreno4");
			secao.posGer = Cenas.Objeto("posGer", 0, 0, 50);
			GameObject jogador = Jogador();
			Host.Frames(1);
			// Before it is overwritten, the value drawn at start must lie between 1 and 30.
			Assert.InRange(secao.escolhaFase, 1, 30);
			secao.escolhaFase = sorteio;
			Entrar(jogador, secao.gameObject);
			Assert.Equal(new[] { terreno + "(Clone)" }, new[] { "terreno2", "terreno3", "terreno4" }.Select(t => Achar(t + "(Clone)")).Where(t => t != null).Select(t => t.name));
		}
		// Only the last case's section is still alive, and it removes itself between 5.9 and 6.1
		// seconds after the trigger.
		Cenas.Jogar(5.9f);
		Assert.NotNull(Achar("secao"));
		Cenas.Jogar(0.2f);
		Assert.Null(Achar("secao"));
	}
}
