/*
 * Moves the object without physics, along inputMoveDirection at 6 units per second, and treats its
 * height at Start as the ground. A jump starts at 8 units per second, and gravity of 20 takes it
 * about 1.6 units up, peaking after about 0.4 s.
 */
using UnityEngine;
using System;

[Serializable]
public class CharacterMotor : MonoBehaviour
{
public Vector3 inputMoveDirection = Vector3.zero;
public bool inputJump = false;

private float walkSpeed = 6.0f;
private float jumpSpeed = 8.0f;
private float gravity = 20.0f;
private float verticalSpeed;
private float groundHeight;


public virtual void  Start (){
	groundHeight = transform.position.y;
}


public virtual void  Update (){
	if (transform.position.y <= groundHeight)
		verticalSpeed = inputJump ? jumpSpeed : 0;
	else
		verticalSpeed -= gravity * Time.deltaTime;
	
	Vector3 movement = inputMoveDirection * walkSpeed + new Vector3(0, verticalSpeed, 0);
	Vector3 position = transform.position + movement * Time.deltaTime;
	// Clamping lands the object exactly on the ground, so the next frame counts it as grounded and
	// can jump again.
	if (position.y < groundHeight)
		position.y = groundHeight;
	transform.position = position;
}

}
