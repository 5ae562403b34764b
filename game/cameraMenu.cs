/*
 * Each frame, places the camera at carro's position plus the Inspector-set offset posicao.
 */
using UnityEngine;
using System;

[Serializable]
public class cameraMenu : MonoBehaviour
{
	public GameObject carro;
	public Vector3 posicao;
	public virtual void Start (){
	}
	
	
	public virtual void Update (){
		transform.position = carro.transform.position + posicao;
	}
}
