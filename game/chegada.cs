/*
 * When a collider tagged jogador enters the trigger, plays the attached sound, shows the fade
 * object after 0.5 seconds and loads the final scene 1.5 seconds later.
 */
using UnityEngine;

using System.Collections;


public class chegada : MonoBehaviour {
	public GameObject fade;
	// Use this for initialization
	void Start () {
	

	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "jogador") {
			GetComponent<AudioSource>().Play();
			StartCoroutine ("terminar");
			

		}


	}

	IEnumerator terminar(){
	
		yield return new WaitForSeconds (0.5f);
		fade.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel ("final");
	
	}
}
