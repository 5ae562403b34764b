/*
 * Lists seven input states covering touches, character movement, and camera zoom or rotation.
 */
using UnityEngine;

[System.Serializable]
public enum ControlState
{
   WaitingForFirstTouch,
   WaitingForSecondTouch,
   MovingCharacter,
   WaitingForMovement,
   ZoomingCamera,
   RotatingCamera,
   WaitingForNoFingers,
}
