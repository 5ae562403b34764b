/*
 * Ends the run when an object tagged "jogador" enters this trigger. It sets the "bateu" flag that
 * the camera scripts poll, plays the crash animation at double speed on jog, stops the main
 * camera's audio and plays the collision sound. jog is looked up by clone name for the stored
 * "moto" value, one second after Start.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class colisao : MonoBehaviour
{
	public GameObject jog;
	public AudioClip colisaoAudio;
	public GameObject cameraPrinc;
	public int modeloMoto;
	public virtual void Start (){
		modeloMoto = PlayerPrefs.GetInt("moto");
		StartCoroutine(inicializar());
		cameraPrinc = GameObject.Find("Main Camera");
	}
	
	
	public virtual void OnTriggerEnter (Collider other){
		if(other.tag=="jogador"){
			PlayerPrefs.SetString("bateu","true");
			jog.animation.Stop();
			jog.animation["crash"].speed = 2;
			jog.animation.Play("crash");
			cameraPrinc.audio.Stop();
			audio.PlayOneShot(colisaoAudio);
		}
	}
	
	
	/// <summary>
	/// The one-second wait gives the camera script time to spawn the clone; the first-person name
	/// is checked second, so it wins if both clones exist. Until this runs, jog keeps its Inspector
	/// value.
	/// </summary>
	public virtual IEnumerator inicializar (){
		yield return new WaitForSeconds(1);
		if(modeloMoto==1){
			if(GameObject.Find("jogador(Clone)"))
				jog = GameObject.Find("jogador(Clone)");
			if(GameObject.Find("jogador_fps(Clone)"))
				jog = GameObject.Find("jogador_fps(Clone)");
		}
		if(modeloMoto==2){
			if(GameObject.Find("jogador 2(Clone)"))
				jog = GameObject.Find("jogador 2(Clone)");
			if(GameObject.Find("jogador2_fps(Clone)"))
				jog = GameObject.Find("jogador2_fps(Clone)");
		}
		if(modeloMoto==3){
			if(GameObject.Find("jogador 3(Clone)"))
				jog = GameObject.Find("jogador 3(Clone)");
			if(GameObject.Find("jogador3_fps(Clone)"))
				jog = GameObject.Find("jogador3_fps(Clone)");
		}
		if(modeloMoto==4){
			if(GameObject.Find("jogador 4(Clone)"))
				jog = GameObject.Find("jogador 4(Clone)");
			if(GameObject.Find("jogador4_fps(Clone)"))
				jog = GameObject.Find("jogador4_fps(Clone)");
		}
		if(modeloMoto==5){
			if(GameObject.Find("jogador 5(Clone)"))
				jog = GameObject.Find("jogador 5(Clone)");
			if(GameObject.Find("jogador5_fps(Clone)"))
				jog = GameObject.Find("jogador5_fps(Clone)");
		}
		if(modeloMoto==6){
			if(GameObject.Find("jogador 6(Clone)"))
				jog = GameObject.Find("jogador 6(Clone)");
			if(GameObject.Find("jogador6_fps(Clone)"))
				jog = GameObject.Find("jogador6_fps(Clone)");
		}
	}
}
