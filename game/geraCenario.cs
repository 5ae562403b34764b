/*
 * Extends the track: when a "jogador" object enters this trigger, terreno2 is spawned at posGer's
 * position and rotation, and this piece is destroyed 10 s later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class geraCenario : MonoBehaviour {
	public GameObject terreno2;
	public GameObject posGer;
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	public virtual void OnTriggerEnter ( Collider other  ) {
		if( other.tag == "jogador" )
		{
			Instantiate( terreno2, posGer.transform.position, posGer.transform.rotation );
			StartCoroutine( destruirCen()    );
		}
	}
	public virtual IEnumerator destruirCen () {
		yield return new WaitForSeconds(10f);
		Destroy(this.gameObject);
	}
}
