/*
 * Keeps the screen awake and cycles three images, switching which one is active every 15 seconds.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class carrossel_loading : MonoBehaviour
{
	public GameObject imagem1;
	public GameObject imagem2;
	public GameObject imagem3;
	public virtual void Start (){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		StartCoroutine(carrosel());
	}
	
	/// <summary>
	/// Runs only once: at 45 seconds imagem1 is shown again and no further switching happens.
	/// </summary>
	public virtual IEnumerator carrosel (){
		yield return new WaitForSeconds(15);
		imagem1.SetActive(false);
		imagem2.SetActive(true);
		yield return new WaitForSeconds(15);
		imagem3.SetActive(true);
		imagem2.SetActive(false);
		yield return new WaitForSeconds(15);
		imagem1.SetActive(true);
		imagem3.SetActive(false);
	}
}
