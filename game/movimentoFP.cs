/*
 * Drives the vehicle while the "bateu" preference is "false", and Start resets that flag and both
 * places to 100. Each physics step moves z forward by deslocamento and pushes sideways by
 * accelerometer tilt times speed. When the "acelerando" preference changes, the running speed ramp
 * is stopped and the ramp for the new state is started. An "obs" trigger plays the crash
 * animation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class movimentoFP : MonoBehaviour {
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
	
	public string acelerarBool;
	
	public virtual void Start () {
		PlayerPrefs.SetString("bateu", "false");
		
		PlayerPrefs.SetInt("posicao_oponente", 100);
		PlayerPrefs.SetInt("posicao_jogador", 100);
	}
	
	public virtual void FixedUpdate () {
		if( PlayerPrefs.GetString( "bateu" ) == "false" )
		{
			posAtual = horizontal;
			// Because z is accumulated here and written back, deslocamento is a distance per
			// physics step and not per second.
			movimentoZ+=deslocamento;
			this.transform.position = new Vector3( this.transform.position.x ,this.transform.position.y, movimentoZ);
			
			horizontal = Input.acceleration.x;
			posAtual+= horizontal;
			movimento = new Vector3(horizontal, 0, 0);
			this.rigidbody.AddForce(movimento * speed);
			bool mudou = acelerarBool != PlayerPrefs.GetString("acelerando");
			// Stopping every coroutine first keeps only one ramp changing deslocamento, and a new
			// ramp starts only on the step where the value changes.
			if(mudou)
				StopAllCoroutines();
			acelerarBool = PlayerPrefs.GetString("acelerando");
			
			if(acelerarBool == "true")
			{
				audio.Stop();
				acelerando.gameObject.SetActive(true);
				if(mudou)
					StartCoroutine(acelerar ());
				
			}
			if(acelerarBool == "false")
			{
				acelerando.gameObject.SetActive(false);
				if(!audio.isPlaying)
					audio.Play();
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
	
	public virtual void OnTriggerEnter ( Collider other  ) {
	
		if( other.tag == "obs" )
		{
			animation.Play("crash");
		}
	}
	
	public virtual IEnumerator pararCorrida () {
		yield return new WaitForSeconds(2f);

	}
	
	
	public virtual IEnumerator acelerar () {
		while( deslocamento < deslocamentoMaximo )
		{
			yield return new WaitForSeconds(0.001f);
			// WaitForSeconds(0.001f) resumes at most once per frame, so at 60 fps each pass adds
			// about 0.0033, roughly 0.2 per second; the last pass can go past deslocamentoMaximo.
			deslocamento+=0.2f * Time.deltaTime;
		}
	}
	public virtual IEnumerator desacelerar () {
		while( deslocamento > 0.1f )
		{
			yield return new WaitForSeconds(0.001f);
			deslocamento -= 0.002f;
		}
	}
	public virtual IEnumerator freiar () {
		while( deslocamento > 0.1f )
		{
			yield return new WaitForSeconds(0.001f);
			deslocamento -= 0.2f * Time.deltaTime;
		}
	}
}
