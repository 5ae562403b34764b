using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class movimentar_oponente : MonoBehaviour {
	public GameObject rank;
	public Text rankText;
	public int indicePos;
	public AudioClip ultrapassou;
	public bool passou;
	
	public virtual void Start () {
		// Needs a Text at Canvas/rank. Without that object, rank is null and GetComponent throws.
		rank = GameObject.Find("Canvas/rank");
		rankText = (Text)rank.GetComponent("Text");
	}
	
	public virtual void Update () {
		
		// Moves 0.3 units along z per rendered frame, so rival speed depends on the frame rate.
		this.gameObject.transform.position = new Vector3( this.gameObject.transform.position.x, this.gameObject.transform.position.y, (this.gameObject.transform.position.z + 0.3f) );
	}
	
	
	/// <summary>
	/// A pass lowers the player's place by one, for example 100 to 99. Destruction waits 1 s so
	/// the sound on this object can finish; another entry within that second does not count.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter ( Collider other  ) {
		if(  other.tag ==  "jogador" && !passou )
		{
			passou = true;
			PlayerPrefs.SetInt( "posicao_jogador", PlayerPrefs.GetInt( "posicao_jogador" ) - 1);
			rankText.text = PlayerPrefs.GetInt("posicao_jogador").ToString() + "/100"  ;
			audio.PlayOneShot(ultrapassou);
			
			yield return new WaitForSeconds(1f);
			Destroy(this.gameObject);
		}
	}
}
