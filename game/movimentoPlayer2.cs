/*
 * Each physics step moves the object 0.2 further toward negative z, and its z is taken from
 * movimentoZ.
 */
using UnityEngine;

public class movimentoPlayer2 : MonoBehaviour {
	public float movimentoZ;
	public float speed;
	
	void FixedUpdate()
	{	
		movimentoZ = movimentoZ - 0.2f;
		transform.position = new Vector3 (transform.position.x  , transform.position.y, movimentoZ);
	}
}
