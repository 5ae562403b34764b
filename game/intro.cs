/*
 * Picks a random number once and loads one of three menu scenes based on the range it falls in.
 */
using UnityEngine;

public class intro : MonoBehaviour 
{
	public int escolhaFase;
	void Start () 
	{
		// The int overload of Random.Range excludes the upper bound, so the values run from 1 to
		// 149.
		escolhaFase = Random.Range(1,150);
	}	
	void Update () 
	{
		if(escolhaFase <= 50 )
			Application.LoadLevel ("menu1");
		if(escolhaFase >= 51 && escolhaFase <= 100)
			Application.LoadLevel ("menu2");
		if(escolhaFase >= 101 && escolhaFase <= 150)
			Application.LoadLevel ("menu3");
	}
}
