/*
 * Moves the player's vehicle while "bateu" is "false", and Start resets that flag and both places
 * to 100. Each physics step advances z by deslocamento and pushes sideways by tilt. A lean
 * animation plays when the tilt crosses to the other side. When the "acelerando" preference
 * changes, the running speed ramp is restarted to match the new state.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class movimentoPlayer : MonoBehaviour {
	public float movimentoZ;
	public Vector3 movimento;
	public float horizontal;
	public float vertical;
	public float speed;
	public float deslocamento;
	public float deslocamentoMaximo;
	public bool empinando;
	public float posAtual;
	
	public GameObject acelerando;
	public AudioClip freiando;
	
	public GameObject moto;
	
	public string acelerarBool;
	
	public virtual void Start () {
		PlayerPrefs.SetString("bateu", "false");
		PlayerPrefs.SetInt("posicao_oponente", 100);
		PlayerPrefs.SetInt("posicao_jogador", 100);
	}
	
	public virtual void FixedUpdate () {
		if( PlayerPrefs.GetString( "bateu" ) == "false" )
		{
			bool mudou = acelerarBool != PlayerPrefs.GetString("acelerando");
			if(mudou)
				StopAllCoroutines();
			acelerarBool = PlayerPrefs.GetString("acelerando");
			
			posAtual = horizontal;
			movimentoZ+=deslocamento;
			this.transform.position = new Vector3( this.transform.position.x ,this.transform.position.y, movimentoZ);
			
			horizontal = Input.acceleration.x;
			posAtual+= horizontal;
			
			 // posAtual is the previous tilt plus the new one, so posAtual >= horizontal holds
			 // only when the previous tilt was at least 0. With 0.05 and then -0.3, posAtual is
			 // -0.25, so "left" plays; the check below mirrors this for "rigth".
			 if( posAtual >= horizontal  &&  (horizontal < -0.15f) )
			 {
			 	animation["left"].speed = 1.5f;
			 	animation.Play("left");
			 }
			
			 if( posAtual <= horizontal && (horizontal > 0.15f )  )
			 {
			 	animation["rigth"].speed = 1.5f;
				animation.Play("rigth");
			 }
			
			movimento = new Vector3(horizontal, 0, 0);
				this.rigidbody.AddForce(movimento * speed);
			
			if(acelerarBool == "true")
			{
				acelerando.gameObject.SetActive(true);
				if(mudou)
					StartCoroutine(acelerar ());
			}
			if(acelerarBool == "false")
			{
			    acelerando.gameObject.SetActive(false);
			    if(mudou)
			    	StartCoroutine(desacelerar());
			}
			
			if(acelerarBool == "freiar")
			{
				audio.Stop();
				acelerando.gameObject.SetActive(false);
			    if(mudou)
			    	StartCoroutine(freiar());
			}
		}
	}
	
		public virtual IEnumerator acelerar () {
		while( deslocamento < deslocamentoMaximo )
		{
			yield return new WaitForSeconds(0.006f);
			// Each resume adds 0.04 * deltaTime, about 0.04 per second at normal frame rates,
			// which is much slower than the 0.5 per second used by freiar.
			deslocamento+=0.04f * Time.deltaTime;
		}
	}
	public virtual IEnumerator desacelerar () {
		while( deslocamento > 0.1f )
		{
			yield return new WaitForSeconds(0.001f);
			// The fixed 0.001 step per resume ties coasting to frame rate, giving about 0.06 per
			// second at 60 fps.
			deslocamento -= 0.001f;
		}
	}
		public virtual IEnumerator freiar () {
		while( deslocamento > 0.1f )
		{
			yield return new WaitForSeconds(0.001f);
			deslocamento -= 0.5f * Time.deltaTime;
		}
	}
	
		public virtual IEnumerator pararCorrida () {
		yield return new WaitForSeconds(4f);
	}
}
