/*
 * Spawns one of six prefabs, picked by the stored "moto" value, and keeps the camera following the
 * spawned clone. Start instantiates at pos (posHarley for value 6), saves the camera's own
 * position as the offset and finds the clone by name, so Update relies on Start having set carro.
 * Once the "bateu" flag reads "true", a coroutine instantiates ads and then loads the "final"
 * scene.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class camera : MonoBehaviour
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
			// The offset is the camera's scene position itself, so Update places the camera at
			// clone position plus that vector; a "moto" value outside 1 to 6 spawns nothing and
			// leaves carro as set in the Inspector.
			posicao = transform.position;
			carro = GameObject.Find("jogador(Clone)");
		}
		if(modeloMoto==2){
			Instantiate(motoVermelha, pos.transform.position, pos.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador 2(Clone)");
		}
		if(modeloMoto==3){
			Instantiate(motoBranca, pos.transform.position, pos.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador 3(Clone)");
		}
		if(modeloMoto==4){
			Instantiate(motoAzul, pos.transform.position, pos.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador 4(Clone)");
		}
		if(modeloMoto==5){
			Instantiate(motoPreta, pos.transform.position, pos.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador 5(Clone)");
		}
		if(modeloMoto==6){
			Instantiate(motoHarley, posHarley.transform.position, posHarley.transform.rotation);
			posicao = transform.position;
			carro = GameObject.Find("jogador 6(Clone)");
		}
	}
	
	
	public virtual void Update (){
		transform.position = carro.transform.position + posicao;
		// viuPropaganda stops the coroutine from starting again on every later frame while the
		// flag stays "true".
		if(PlayerPrefs.GetString("bateu")=="true" && !viuPropaganda){
			viuPropaganda=true;
			StartCoroutine(terminarfase());
		}
	}
	
	
	public virtual IEnumerator terminarfase (){
		yield return new WaitForSeconds(2);
		Instantiate(ads, transform.position, transform.rotation);
		yield return new WaitForSeconds(1);
		Application.LoadLevel("final");
	}
}
