/*
 * Base class for every test: its constructor resets the static state shared through the stubs, and
 * its helpers read the captured console and build or query scene objects. Tests run one at a time
 * because that state is static and shared. Tests call Linhas to read what was logged, Achar and
 * Visivel to inspect objects by name, and Gatilho, Jogador and Entrar to set up and fire trigger
 * contacts.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Cena
{
	protected readonly StringWriter console = new StringWriter();

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test. Output is
	/// redirected first so the LoadLevel log lands in the writer, and the writer is cleared last to
	/// drop that line.
	/// </summary>
	protected Cena () {
		Console.SetOut(console);
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("");
		Input.acceleration = Vector3.zero;
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		Input.SetButton("Jump", false);
		console.GetStringBuilder().Clear();
	}

	protected string[] Linhas () {
		// Each WriteLine yields one entry; empty entries, including the one after the final
		// newline, are dropped.
		return console.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	protected static GameObject Achar (string nome) {
		return GameObject.Find(nome);
	}

	protected static bool Visivel (string nome) {
		return GameObject.Find(nome).GetComponent<Renderer>().enabled;
	}

	protected static string[] Tocados (GameObject objeto) {
		return objeto.audio.played.Select(som => som.name).ToArray();
	}

	/// <summary>
	/// Binds ten digit objects per place to the fields named c0 to u9 on placar; the results test
	/// reads 347 as c3 d4 u7, so c, d and u are the three places from the left.
	/// </summary>
	protected static void Digitos (Component placar, string prefixo = "") {
		foreach (char casa in "cdu")
			for (int i = 0; i < 10; i++)
				Cenas.Ligar(placar, "" + casa + i, Cenas.Objeto(prefixo + casa + i).AddComponent<Renderer>().gameObject);
	}

	protected static string Mostra (string prefixo = "") {
		// Lists the visible digit objects in c, d, u order, so one lit digit per place gives three
		// names.
		return string.Join(" ", "cdu".SelectMany(casa => Enumerable.Range(0, 10).Select(i => "" + casa + i)).Where(d => Visivel(prefixo + d)));
	}

	protected static GameObject Gatilho (string nome, float z) {
		GameObject gatilho = Cenas.Botao(nome, "Untagged", 0, 0, z);
		gatilho.AddComponent<AudioSource>();
		return gatilho;
	}

	protected static GameObject Jogador () {
		// Placed at z -100 so it overlaps no trigger until Entrar moves it.
		GameObject jogador = Cenas.Objeto("jogador", 0, 0, -100, "jogador");
		jogador.AddComponent<Collider>();
		jogador.AddComponent<Animation>();
		return jogador;
	}

	protected static void Entrar (GameObject jogador, GameObject gatilho) {
		jogador.transform.position = gatilho.transform.position;
		// One frame is stepped so the new overlap is seen and OnTriggerEnter can reach the
		// trigger's scripts.
		Host.Frames(1);
	}
}
