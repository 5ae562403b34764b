/*
 * Loads the "escolha" scene as soon as this object starts.
 */
using UnityEngine;
using System;

[Serializable]
public class carraegarEscolha : MonoBehaviour
{
	public virtual void Start (){
		Application.LoadLevel("escolha");
	}
}
