/*
 * When an object tagged "jogador" enters this trigger, the script turns off cameraC and its audio,
 * turns on camera2 and plays the fim clip once.
 */
using UnityEngine;

public class fimGame : MonoBehaviour 
{
	public GameObject cameraC;
	public GameObject camera2;
	public AudioClip fim;

	void Start()
	{
		camera2.SetActive(false);
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "jogador")
		{
			cameraC.SetActive(false);
			cameraC.audio.Stop();
			camera2.SetActive(true);
			audio.PlayOneShot (fim);
		}
	}
}
