/*
 * Recreates in code each scene the game loads and drives it frame by frame. Construir fills the
 * scene named by Application.loadedLevelName with objects and wires the game's components into
 * them. It has to run after every scene change, so Carregar calls it after a load and Jogar calls
 * it after any frame that switched the scene. Tocar turns a named object's world position into a
 * screen click, and Texto reads a label back. The other helpers create the objects and sounds that
 * Construir needs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The host's part: builds each scene the game loads, as its scene file would, and plays frames and taps.
public static class Cenas
{
	public static void Carregar (string nome) {
		Application.LoadLevel(nome);
		Construir();
	}

	public static void Jogar (float segundos) {
		// The frame count is the duration divided by the frame time, rounded. With a frame time of
		// 0.02 s, Jogar(2.1f) plays 105 frames and Jogar(Time.deltaTime) plays exactly one.
		for (int i = 0; i < Math.Round(segundos / Time.deltaTime); i++) {
			// The name is read before each frame, so a scene that any behaviour switches during
			// that frame is built right after it, before the next frame runs.
			string cena = Application.loadedLevelName;
			Host.Frames(1);
			if (Application.loadedLevelName != cena)
				Construir();
		}
	}

	public static void Tocar (string nome) {
		// Find returns only active objects in the scene, so tapping an inactive or missing name
		// throws a NullReferenceException.
		Vector3 alvo = GameObject.Find(nome).transform.position, camera = Camera.main.transform.position;
		// One world unit spans a tenth of the screen height in pixels, and the camera's x and y
		// sit at the screen centre; z is ignored. On a 1280 by 800 screen, a button at (0, -2)
		// under a camera at (0, 0) is clicked at (640, 240).
		float unidade = Screen.height / 10f;
		Input.Click(new Vector3(Screen.width / 2f + (alvo.x - camera.x) * unidade, Screen.height / 2f + (alvo.y - camera.y) * unidade, 0));
		// One frame is played so behaviours can see the click during it; Host clears
		// Input.mouseDown at the end of that frame.
		Jogar(Time.deltaTime);
	}

	public static string Texto (string nome) {
		// The name may be a slash path such as Canvas/rank, which is matched from the object
		// upward through its parents.
		return GameObject.Find(nome).GetComponent<Text>().text;
	}

	public static GameObject Objeto (string nome, float x = 0, float y = 0, float z = 0, string tag = "Untagged") {
		GameObject objeto = new GameObject(nome) { tag = tag };
		objeto.transform.position = new Vector3(x, y, z);
		return objeto;
	}

	/// <summary>
	/// Deactivated at once, so Find misses it, and any objects parented to it are inactive as well.
	/// </summary>
	public static GameObject Inativo (string nome) {
		GameObject objeto = Objeto(nome);
		objeto.SetActive(false);
		return objeto;
	}

	public static GameObject Botao (string nome, string tag, float x, float y, float z = 0) {
		GameObject botao = Objeto(nome, x, y, z, tag);
		botao.AddComponent<Collider>();
		botao.AddComponent<Renderer>();
		return botao;
	}

	/// <summary>
	/// Only the name is set; AudioSource prints the clip by this name when it plays it.
	/// </summary>
	public static AudioClip Som (string nome) {
		return new AudioClip { name = nome };
	}

	public static void Ligar (Component componente, string campo, object valor) {
		// Sets a public instance field by name. A misspelt or non-public field makes GetField
		// return null, and the call then throws.
		componente.GetType().GetField(campo).SetValue(componente, valor);
	}

	public static GameObject CameraPrincipal (float x = 0, float y = 0, float z = -10) {
		GameObject camera = Objeto("Main Camera", x, y, z, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	public static GameObject Carregador () {
		return Objeto("sceneLoader").AddComponent<carregadorFase>().gameObject;
	}

	public static GameObject Moto (string nome, GameObject acelerando) {
		// Host.Prefab keeps the object out of the scene, so this bike itself is never found,
		// awoken or updated. Host.Clone copies public fields, so the values set below carry over
		// into any copy.
		GameObject moto = Host.Prefab(nome);
		moto.tag = "jogador";
		moto.transform.localScale = new Vector3(1, 1, 2);
		moto.AddComponent<Collider>();
		moto.AddComponent<Rigidbody>();
		moto.AddComponent<Animation>();
		moto.AddComponent<AudioSource>();
		movimentoPlayer movimento = moto.AddComponent<movimentoPlayer>();
		movimento.acelerando = acelerando;
		movimento.deslocamento = 0.1f;
		movimento.deslocamentoMaximo = 0.6f;
		movimento.speed = 10;
		return moto;
	}

	public static void Construir () {
		switch (Application.loadedLevelName) {
		case "intro":
			Objeto("intro").AddComponent<intro>();
			break;
		case "menu1":
		case "menu2":
		case "menu3":
			CameraPrincipal();
			menu menu = Objeto("menu").AddComponent<menu>();
			menu.fade = Host.Prefab("fade");
			menu.fade.AddComponent<fade>().fadeTexture = new Texture2D { name = "fadeTexture" };
			// Created inactive, so the two buttons parented to it below are inactive too and can't
			// be found or tapped until it is activated.
			menu.propaganda = Inativo("propaganda");
			Botao("play", "play", 0, -2);
			Botao("carparking", "carparking", 2, 1).transform.parent = menu.propaganda.transform;
			Botao("fecha", "fecha", 3, 2).transform.parent = menu.propaganda.transform;
			break;
		case "menuEscolha":
			Objeto("carregarEscolha").AddComponent<carraegarEscolha>();
			break;
		case "escolha":
			escolha garagem = CameraPrincipal().AddComponent<escolha>();
			garagem.sceneLoader = Carregador();
			Objeto("plataforma", 0, -1);
			garagem.posInst = Objeto("posInst", 0, -1);
			garagem.posInstHarley = Objeto("posInstHarley", 0, -0.8f);
			// The fields moto1 to moto6, speed1 to speed6 and preco1 to preco6 are set by name
			// because their names differ only by number.
			for (int i = 1; i <= 6; i++) {
				GameObject moto = Host.Prefab("moto" + i);
				moto.AddComponent<Animation>();
				Ligar(garagem, "moto" + i, moto);
				Ligar(garagem, "speed" + i, Objeto("speed" + i).AddComponent<Renderer>().gameObject);
				Ligar(garagem, "preco" + i, Objeto("preco" + i).AddComponent<Renderer>().gameObject);
			}
			garagem.nextB = Botao("next", "next", 3, -3);
			garagem.backB = Botao("back", "back", -3, -3);
			garagem.backB.GetComponent<Renderer>().enabled = false;
			garagem.letB = Botao("letB", "go", 0, -3);
			garagem.buyB = Botao("buyB", "buy", 0, -3, 1);
			garagem.riscado = Objeto("riscado").AddComponent<Renderer>().gameObject;
			garagem.cash = Objeto("cash").AddComponent<Text>();
			garagem.loading = Inativo("loading");
			garagem.loadingCanvas = Inativo("loadingCanvas");
			garagem.visaoLonge = Botao("longe", "longe", 23, -23);
			garagem.visaoPerto = Botao("perto", "perto", 25, -23);
			garagem.visaoFPS = Botao("fps", "fps", 27, -23);
			foreach (GameObject visao in new[] { garagem.visaoLonge, garagem.visaoPerto, garagem.visaoFPS })
				visao.AddComponent<Animation>();
			garagem.selectlado = Som("selectlado");
			garagem.brum = Som("brum");
			garagem.dinheiro = Som("dinheiro");
			garagem.error = Som("error");
			break;
		case "fase3_longe":
			GameObject cameraCorrida = CameraPrincipal(0, 3, -8);
			cameraCorrida.audio.clip = Som("musica");
			cameraCorrida.audio.Play();
			camera seguir = cameraCorrida.AddComponent<camera>();
			seguir.pos = Objeto("pos");
			seguir.posHarley = Objeto("posHarley", 0, 0.2f);
			GameObject acelerando = Inativo("acelerando");
			string[] campos = { "motoAmarela", "motoVermelha", "motoBranca", "motoAzul", "motoPreta", "motoHarley" };
			for (int i = 0; i < 6; i++)
				Ligar(seguir, campos[i], Moto(i == 0 ? "jogador" : "jogador " + (i + 1), acelerando));
			seguir.clicktocontinue = Objeto("clicktocontinue");
			seguir.ads = Host.Prefab("adsMorreu");
			seguir.ads.AddComponent<adsMorreu>();
			GameObject rank = Objeto("rank");
			// rank is parented to Canvas so that it can be read by the path Canvas/rank.
			rank.transform.parent = Objeto("Canvas").transform;
			rank.AddComponent<Text>().text = "100/100";
			Objeto("acelerar").AddComponent<acelerarDesacelerar>();
			GameObject oponente = Objeto("oponente", 0, 0, 6);
			oponente.transform.localScale = new Vector3(1, 1, 2);
			oponente.AddComponent<Collider>();
			oponente.AddComponent<AudioSource>();
			oponente.AddComponent<movimentar_oponente>().ultrapassou = Som("ultrapassou");
			GameObject anel = Objeto("ring", 0, 0, 45);
			anel.AddComponent<Collider>();
			anel.AddComponent<Renderer>();
			anel.AddComponent<AudioSource>();
			anel.AddComponent<ring>().colect = Som("colect");
			GameObject obstaculo = Objeto("obstaculo", 0, 0, 200);
			obstaculo.AddComponent<Collider>();
			obstaculo.AddComponent<AudioSource>();
			obstaculo.AddComponent<colisao>().colisaoAudio = Som("colisao");
			break;
		case "final":
			final_cena final = Objeto("final").AddComponent<final_cena>();
			final.gameObject.AddComponent<AudioSource>();
			final.rank = Objeto("rank").AddComponent<Text>();
			final.score = Objeto("score").AddComponent<Text>();
			final.telaLoading = Inativo("telaLoading");
			final.sceneLoader = Carregador();
			final.motoSom = Som("brum");
			break;
		}
	}
}
