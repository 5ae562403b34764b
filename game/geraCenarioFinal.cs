/*
 * Spawns the next track piece when a "jogador" object enters this trigger. The piece is one of
 * three terrain prefabs, chosen by a number drawn once in Start, so repeated entries spawn the
 * same prefab. This piece is destroyed 6 s later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class geraCenarioFinal : MonoBehaviour {
	public GameObject terreno2;
	public GameObject terreno3;
	public GameObject terreno4;
	public GameObject posGer;
	public int escolhaFase;
	// Use this for initialization
	public virtual void Start () {
		// Integer Random.Range excludes 31 and returns 1 to 30, so ten values pick terreno2,
		// eleven pick terreno3 and nine pick terreno4.
		escolhaFase = Random.Range(1, 31);
	}
	public virtual void OnTriggerEnter ( Collider other  ) {
		if( other.tag == "jogador" )
		{
			if( escolhaFase <= 10 )
			{
			Instantiate( terreno2, posGer.transform.position, posGer.transform.rotation );
				
			}
			if( escolhaFase >= 11  &&  escolhaFase <= 21 )
			{
			Instantiate( terreno3, posGer.transform.position, posGer.transform.rotation );
					
		}
		if( escolhaFase >= 22  &&  escolhaFase <= 31 )
			{
			Instantiate( terreno4, posGer.transform.position, posGer.transform.rotation );
					
		}
		
		StartCoroutine( destruirCen()    );
	
		}
	}
	public virtual IEnumerator destruirCen () {
		yield return new WaitForSeconds(6f);
		Destroy(this.gameObject);
	}
}
