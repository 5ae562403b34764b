/*
 * Each frame, pushes the rigidbody with a force built from the horizontal and vertical axes times
 * speed, with vertical input mapped to world z.
 */
using UnityEngine;
using System;

[Serializable]
public class controlBola : MonoBehaviour
{
	public float horizontal;
	public float vertical;
	public Vector3 movimento;
	public int speed;
	public virtual void Start (){
	}
	
	
	public virtual void Update (){
		horizontal = Input.GetAxis("Horizontal");
		vertical = Input.GetAxis("Vertical");
		movimento = new Vector3(horizontal, 0, vertical);
		rigidbody.AddForce(movimento * speed);
	}
}
