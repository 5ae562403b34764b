/*
 * Records the throttle state as one of three strings under the PlayerPrefs key "acelerando", for
 * other code to read back.
 */
using UnityEngine;
using System;

[Serializable]
public class acelerarDesacelerar : MonoBehaviour
{
	
	public virtual void acelerar (){
		PlayerPrefs.SetString("acelerando","true");
	}
	
	
	public virtual void desacelerar (){
		PlayerPrefs.SetString("acelerando","false");
	}
	
	
	public virtual void freiar (){
		PlayerPrefs.SetString("acelerando","freiar");
	}
}
