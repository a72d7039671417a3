/*
 * Tests drive the camera as the engine would: Started sets a target at the origin and calls Start,
 * then each Frame writes every mouse field of the static Input before one LateUpdate, so no state
 * leaks between frames, and Near allows 0.01 per axis.
 */
using UnityEngine;
using Xunit;

// As the engine drives it: Start once, then the mouse and LateUpdate each frame.
public class MuveCamTests {
	static MuveCam Started () {
		MuveCam cam = new MuveCam { target = new Transform() };
		cam.Start();
		return cam;
	}

	/// <summary>
	/// GetMouseButton looks for the digit in buttons, so "1" holds the right button, "2" the middle
	/// and "-" none.
	/// </summary>
	static void Frame (MuveCam cam, string buttons, float mouseX, float mouseY, float scroll) {
		Input.mouseButtons = buttons;
		Input.mouseX = mouseX;
		Input.mouseY = mouseY;
		Input.scrollWheel = scroll;
		cam.LateUpdate();
	}

	static void Near (float x, float y, float z, Vector3 v) {
		Assert.Equal(x, v.x, 0.01);
		Assert.Equal(y, v.y, 0.01);
		Assert.Equal(z, v.z, 0.01);
	}

	[Fact]
	public void RightButtonOrbitsWithMouseYInverted () {
		MuveCam cam = Started();
		Frame(cam, "1", 18, -6, 0);
		// 500 × (−cos 30°, sin 30°, 0): pitch 30 and yaw 90.
		Near(-433.01f, 250, 0, cam.transform.position);
		Frame(cam, "1", 0, -20, 0);
		// Another −20 would add 100 degrees of pitch, yet the camera stops straight above.
		Near(0, 500, 0, cam.transform.position);
	}

	[Fact]
	public void ScrollZoomsAndStopsOnTheTarget () {
		MuveCam cam = Started();
		Frame(cam, "-", 0, 0, 1);
		Near(0, 0, -400, cam.transform.position);
		Frame(cam, "-", 0, 0, 10);
		// Scrolling past the target leaves the distance at zero.
		Near(0, 0, 0, cam.transform.position);
	}

	[Fact]
	public void MiddleButtonPansAlongTheScreen () {
		MuveCam cam = Started();
		Frame(cam, "1", 18, 0, 0);
		// Turned a quarter, the screen's left is +z; 10 x 0.01 x (500 + 10).
		Frame(cam, "2", 10, 0, 0);
		Near(0, 0, 51, cam.target.position);
		Near(-500, 0, 51, cam.transform.position);
	}

	[Fact]
	public void StartKeepsTheOrientation () {
		MuveCam cam = new MuveCam { target = new Transform() };
		cam.transform.rotation = Quaternion.Euler(330, 45, 0);
		cam.Start();
		Frame(cam, "1", 0, 0, 0);
		Assert.Equal(new Vector3(-30, 45, 0), cam.transform.eulerAngles);
	}

	[Fact]
	public void NoTargetLeavesTheCamera () {
		MuveCam cam = new MuveCam();
		cam.Start();
		Frame(cam, "12", 18, 6, 1);
		Assert.Equal(new Vector3(), cam.transform.position);
	}

	[Theory]
	[InlineData(-370f, -10f)]
	[InlineData(370f, 10f)]
	[InlineData(730f, 370f)]
	[InlineData(float.NaN, float.NaN)]
	public void ClampAngleWrapsByOneTurn (float angle, float wrapped) {
		// Only one turn of 360 is taken: 730 gives 370.
		Assert.Equal(wrapped, MuveCam.ClampAngle(angle));
	}
}
