/*
 * Draws fadeTexture over the full screen every GUI pass, with an alpha that changes each frame.
 */
using UnityEngine;

public class fade : MonoBehaviour 
{
	public Texture2D fadeTexture;
	public float fadeSpeed = 0.2f;
	public int drawDepth = -1000;
	
	private float alpha;
	private int fadeDir = -1;
	
	public void OnGUI()
	{
		// With fadeDir at -1 the alpha rises from 0 and reaches 1 after 5 seconds at the default
		// speed of 0.2.
		alpha -= fadeDir*fadeSpeed*Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), fadeTexture);
	}
}
