/*
 * Counts tempo down by one each second from its inspector value, showing it in a GUIText.
 */
using UnityEngine;

[System.Serializable]
public class time : MonoBehaviour
{
	public int tempo;
	public  GUIText text;
	
	public virtual void Start ()
	{
		InvokeRepeating("contadorTempo",1,1);
	}
	
	public virtual void contadorTempo (){
		tempo += -1;
		print(tempo);
		text.text = tempo.ToString();
		if(tempo < 90)
		{
			print("game Over");
			
		}
	}
}
