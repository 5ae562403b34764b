/*
 * Counts starts in the "ads" key: a stored 0 becomes 1, and a start that reads 1 spawns ads and
 * stores 0, so from 0 ads show every second start.
 */
using UnityEngine;
using System;

[Serializable]
public class controleAds : MonoBehaviour
{
	public int controle;
	public GameObject ads;
	public virtual void Start (){
		if(PlayerPrefs.GetInt("ads")==1){
			Instantiate(ads, transform.position, transform.rotation);
			PlayerPrefs.SetInt("ads",0);
		}else{
			controle = PlayerPrefs.GetInt("ads");
			controle++;
			PlayerPrefs.SetInt("ads",controle);
		}
		print(PlayerPrefs.GetInt("ads"));
	}
}
