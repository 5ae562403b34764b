/*
 * Sets "tempo_corrida" to 70 and lowers it by one each second from one second after Start, so
 * after n seconds it holds 70 − n.
 */
using UnityEngine;
using System;

[Serializable]
public class cronometro : MonoBehaviour
{
	public virtual void Start (){
		PlayerPrefs.SetInt("tempo_corrida",70);
		InvokeRepeating("tempo",1,1);
	}
	
	
	public virtual void tempo (){
		PlayerPrefs.SetInt("tempo_corrida",PlayerPrefs.GetInt("tempo_corrida")-1);
		print(PlayerPrefs.GetInt("tempo_corrida"));
	}
}
