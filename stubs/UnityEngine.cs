// Stand-in for the Unity engine: just the parts that src/MuveCam.cs calls.
using Numerics = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	// Keeps the Euler angles it is made from; the default is no rotation.
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			// Unity turns about Z, then X, then Y: roll z, pitch x, yaw y.
			Vector3 e = q.eulerAngles;
			float toRadians = System.MathF.PI / 180;
			Numerics.Vector3 turned = Numerics.Vector3.Transform(new Numerics.Vector3(v.x, v.y, v.z),
				Numerics.Quaternion.CreateFromYawPitchRoll(e.y * toRadians, e.x * toRadians, e.z * toRadians));
			return new Vector3(turned.X, turned.Y, turned.Z);
		}
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		// True while set, as a Unity object is while it exists.
		public static implicit operator bool (Transform t) {
			return t != null;
		}
	}

	public class MonoBehaviour {
		public Transform transform = new Transform();
	}

	// The mouse is a device: the host sets its state each frame, the buttons held as digits.
	public static class Input {
		public static string mouseButtons = "";
		public static float mouseX, mouseY, scrollWheel;

		public static float GetAxis (string axisName) {
			return axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : scrollWheel;
		}

		public static bool GetMouseButton (int button) {
			return mouseButtons.Contains(button.ToString());
		}
	}
}
