/*
 * Tests for the two input-driven movers: the first-person controller, driven by the Vertical and
 * Horizontal axes and the Jump button, and the rolling ball, driven by the axes through its
 * Rigidbody. Inputs are set through the stub before frames are stepped.
 */
using UnityEngine;
using Xunit;

public class ControllerTests : Cena
{
	[Fact]
	public void FpsInputDrivesTheMotorAlongTheFacingAndJumps () {
		GameObject jogador = Cenas.Objeto("jogador");
		// A yaw of 90 degrees turns local forward to +x and local right to -z, which is why
		// forward motion shows on x and sideways motion on -z.
		jogador.transform.rotation = Quaternion.Euler(0, 90, 0);
		jogador.AddComponent<FPSInputController>();
		Input.SetAxis("Vertical", 1);
		Host.Frames(51);
		Assert.Equal(new Vector3(6, 0, 0), jogador.transform.position);
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 0.5f);
		Host.Frames(1);
		Vector3 antes = jogador.transform.position;
		Host.Frames(50);
		// Fifty frames of 0.02 s is one second, so the sideways speed at half axis is 1.5 units
		// per second.
		Assert.Equal(new Vector3(0, 0, -1.5f), jogador.transform.position - antes);
		Input.SetAxis("Horizontal", 0);
		Input.SetButton("Jump", true);
		Host.Frames(5);
		antes = jogador.transform.position;
		Assert.True(antes.y > 0.5f);
		Input.SetButton("Jump", false);
		// After releasing Jump, a hundred frames must bring the player back to height 0 with x and
		// z unchanged, so no sideways drift occurs in the air.
		Host.Frames(100);
		Assert.Equal(new Vector3(antes.x, 0, antes.z), jogador.transform.position);
	}

	[Fact]
	public void BallIsPushedByTheAxes () {
		GameObject bola = Cenas.Objeto("bola");
		bola.AddComponent<Rigidbody>();
		bola.AddComponent<controlBola>().speed = 5;
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", -1);
		Host.Frames(10);
		// The stub's AddForce adds force × 0.02 per call; a push of (5, 0, -5) each frame adds
		// (0.1, 0, -0.1), and ten frames give (1, 0, -1).
		Assert.Equal(new Vector3(1, 0, -1), bola.GetComponent<Rigidbody>().velocity);
		Assert.True(bola.transform.position.x > 0 && bola.transform.position.z < 0);
	}
}
