using UnityEngine;

[System.Serializable]
public enum MovementTransferOnJump
{
    /// <summary>
    /// The explicit values keep saved settings stable; higher values tie the jump more strongly to
    /// the platform's movement.
    /// </summary>
    None = 0, // The jump is not affected by velocity of platform the character is standing on.
    InitTransfer = 1, // Jump gets platform velocity
    PermaTransfer = 2, // Jump gets platform velocity and retains it even after the character leaves the surface.
    PermaLocked = 3 // Jump gets platform velocity and forces the character to stay locked to the surface as long as she doesn change direction.
}
