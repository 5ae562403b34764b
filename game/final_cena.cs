/*
 * Closes a race: Start turns the saved player place into a cash reward and shows both, while
 * chamarFases and chamarMenu show the loading screen, play motoSom and, after 0.9 s, ask
 * sceneLoader to open the "faseJogada" stage or the "escolha" scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class final_cena : MonoBehaviour {
	public GameObject telaLoading;
	public AudioClip motoSom;
	public GameObject sceneLoader;
	public Text rank;
	public Text score;
	
	// Use this for initialization
	public int calcular;
	public virtual void Start () {
		PlayerPrefs.SetString("bateu", "false");
		rank.text = PlayerPrefs.GetInt("posicao_jogador").ToString()+"*" ;
		calcular = PlayerPrefs.GetInt("posicao_jogador");
		// A place of 37 gives (100 - 37) * 100 = 6300, and a place of 100 gives 0.
		calcular = 100 - calcular;
		calcular *= 100;
		score.text = "$ " + calcular.ToString();
		// This runs on every Start, so the reward is added to "cash" again each time this object
		// starts.
		PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash")+calcular);
	}
	
	public virtual void chamarFases () {
		StartCoroutine(fases());
	}
	public virtual void chamarMenu () {
		StartCoroutine(menus());
	}
	public virtual IEnumerator fases () {
		telaLoading.SetActive(true);
		audio.PlayOneShot(motoSom);
		yield return new WaitForSeconds(0.9f);
		carregarFase(  PlayerPrefs.GetString( "faseJogada" )  );
	}
	public virtual void carregarFase ( string nome  ) {
		sceneLoader.SendMessage("CarregarFase", nome, SendMessageOptions.DontRequireReceiver);
	}
	public virtual IEnumerator menus () {
		telaLoading.SetActive(true);
		audio.PlayOneShot(motoSom);
		yield return new WaitForSeconds(0.9f);
		carregarFase("escolha");
	}
}
