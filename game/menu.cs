/*
 * Runs the title menu. The propaganda panel appears 0.5 s after Start. Each left click casts a ray
 * from the main camera, and the tag of the object hit chooses whether to start the game, open an
 * outside page or close the panel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menu : MonoBehaviour {
	public GameObject fade;
	// Use this for initialization
	public GameObject propaganda;
	
	public virtual void Start () {
		StartCoroutine(inicia());
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			// A click that hits no collider does nothing.
			if (Physics.Raycast(ray,out hit))    
			{
				if(hit.transform.tag == "play")
				{
					StartCoroutine(fadeT());
				}
				
				if(hit.transform.tag == "carparking")
				{
					StartCoroutine(selecionaProp());
				}
				
				if(hit.transform.tag == "fecha")
				{
					propaganda.gameObject.SetActive(false);
				}
			}
		}
	}
	
	public virtual IEnumerator fadeT () {
		Instantiate(this.fade, this.transform.position, this.transform.rotation);
		yield return new WaitForSeconds(2);
		// The level loads 2 s after the fade object is created; each further click on play starts
		// another coroutine and creates another fade.
		Application.LoadLevel("menuEscolha");
	}
	public virtual IEnumerator inicia () {
		yield return new WaitForSeconds(0.5f);
		propaganda.gameObject.SetActive(true);
	}
	public virtual IEnumerator selecionaProp () {
		Application.OpenURL("market://details?id=com.example.rally.racing");
		yield return new WaitForSeconds(1);
		propaganda.gameObject.SetActive(false);
	}
}
