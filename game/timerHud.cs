using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class timerHud : MonoBehaviour
{
	public Text textTempo ;
	public int record = 0;
	public int resultado = 0;
	public int unidade;
	public int provisorio;
	public GameObject timesup;
	public AudioClip gameOver;
	public bool acabou;
	
	public virtual void Start ()
	{
		// Resets the saved race time to 70 seconds each time this object starts.
		PlayerPrefs.SetInt("tempo_corrida",70);
		InvokeRepeating("tempo",1,1);
	}
	
	public virtual void tempo (){
		// Keeps the seconds left in PlayerPrefs so other scripts can read "tempo_corrida"; at zero
		// the race ends and the count stops.
		PlayerPrefs.SetInt("tempo_corrida",(PlayerPrefs.GetInt("tempo_corrida")-1));
		textTempo.text = PlayerPrefs.GetInt("tempo_corrida").ToString();
		if(PlayerPrefs.GetInt("tempo_corrida") <= 0)
		{
			acabou = true;
			PlayerPrefs.SetString("bateu", "true");
			audio.PlayOneShot (gameOver);
			timesup.gameObject.SetActive(true);
			CancelInvoke("tempo");
		}
	}
}
