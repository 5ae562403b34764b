using UnityEngine;
using System;

/*  Attach to the player object
 *  Gets input from the player and sends it to the CharacterMotor script
 *  Sits beside CharacterMotor
 */

[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/FPS Input Controller")]
[Serializable]
[RequireComponent(typeof(CharacterMotor))]
public class FPSInputController : MonoBehaviour
{
private CharacterMotor motor;


public virtual void  Awake (){
	motor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
}


public virtual void  Update (){
	Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
	
	//normaliza caso esteja acima de 1, mantém o analógico
	if (directionVector != Vector3.zero) {
		// Example: stick at (0.5, 0, 0) has length 0.5, which squares to 0.25, so the bike gets a
		// quarter-strength push. A full diagonal (1, 0, 1) has length 1.41, which clamps to 1 and
		// stays 1.
		float directionLength = directionVector.magnitude;
		directionVector = directionVector / directionLength;
		directionLength = Mathf.Min(1, directionLength);
		// Squaring the clamped length gives finer control near the stick centre while keeping full
		// strength at the edge.
		directionLength = directionLength * directionLength;
		directionVector = directionVector * directionLength;
	}
	
	// Turns the input from local space into world space, so "forward" follows the player's facing.
	motor.inputMoveDirection = transform.rotation * directionVector;
	motor.inputJump = Input.GetButton("Jump");
}

}
