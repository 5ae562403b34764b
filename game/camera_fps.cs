/*
 * Spawns one of six prefabs, picked by the stored "moto" value, and keeps the camera following the
 * matching first-person clone. Start instantiates at pos (posHarley for value 6), saves the
 * camera's position as the offset and finds the clone by name, which Update needs. When the
 * "bateu" flag reads "true", a coroutine instantiates ads and then loads the "final" scene.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class camera_fps : MonoBehaviour
{
	public GameObject carro;
	public Vector3 posicao;
	public GameObject pos;
	public GameObject posHarley;
	public GameObject motoAmarela;
	public GameObject motoVermelha;
	public GameObject motoBranca;
	public GameObject motoAzul;
	public GameObject motoPreta;
	public GameObject motoHarley;
	public int modeloMoto;
	public GameObject clicktocontinue;
	public GameObject ads;
	public bool viuPropaganda;
	public virtual void Start (){
		clicktocontinue.gameObject.SetActive(false);
		modeloMoto = PlayerPrefs.GetInt("moto");
		if(modeloMoto==1){
			Instantiate(motoAmarela, pos.transform.position, pos.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador_fps(Clone)");
		}
		if(modeloMoto==2){
			Instantiate(motoVermelha, pos.transform.position, pos.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador2_fps(Clone)");
		}
		if(modeloMoto==3){
			Instantiate(motoBranca, pos.transform.position, pos.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador3_fps(Clone)");
		}
		if(modeloMoto==4){
			Instantiate(motoAzul, pos.transform.position, pos.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador4_fps(Clone)");
		}
		if(modeloMoto==5){
			Instantiate(motoPreta, pos.transform.position, pos.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador5_fps(Clone)");
		}
		if(modeloMoto==6){
			Instantiate(motoHarley, posHarley.transform.position, posHarley.transform.rotation);
			// For value 6 only, the camera is moved 0.21 units back along z before its position
			// becomes the offset, so that shift carries into every later frame of Update.
			Vector3 posicaoAjustada = transform.position;
			posicaoAjustada.z = posicaoAjustada.z - 0.21f;
			transform.position = posicaoAjustada;
			posicao = transform.position;
			carro = GameObject.Find("jogador6_fps(Clone)");
		}
	}
	
	
	public virtual void Update (){
		transform.position = carro.transform.position + posicao;
		// viuPropaganda keeps the coroutine from starting again while the flag stays "true".
		if(PlayerPrefs.GetString("bateu")=="true" && !viuPropaganda){
			viuPropaganda=true;
			StartCoroutine(terminarfase());
		}
	}
	
	
	public virtual IEnumerator terminarfase (){
		// Ads appear 2 seconds after the flag is seen, and the scene loads 1 second after that.
		yield return new WaitForSeconds(2);
		Instantiate(ads, transform.position, transform.rotation);
		yield return new WaitForSeconds(1);
		Application.LoadLevel("final");
	}
}
