using UnityEngine;

[System.Serializable]
public class MuveCam : MonoBehaviour {
	// Init outside Unity
	public MuveCam () {
		this.distance = 500f;
		this.xSpeed = 5f;
		this.ySpeed = 5f;
		this.xMoveSpeed = 0.01f;
		this.yMoveSpeed = 0.01f;
		this.ScrollSpeed = 100f;
}
	
	/*
	 * 
	 * Target - Target to follow
	 * xMove, yMove - Key values for offsets
	 *
	*/
	public Transform target;
	
	// distance from target
	private float distance;
	// position variables
	private float x = 0.0f;
	private float y = 0.0f;
	
	// These seem to control how fast the camera responds.
	// NOTE Mouse Y axis is inverted BTW.
	private float xSpeed;
	private float ySpeed;
	
	// Movement with mouse wheel button.
	private float xMove;
	private float yMove;
	private float xMoveSpeed;
	private float yMoveSpeed;
	
	// controls scroll wheel speed for zooming
	private float ScrollSpeed;

	// Use this for initialization
	public virtual void  Start () {
		// Start from the current orientation so the first frame doesn't snap; Euler x is pitch, read
		// as 0..360 so over 180 looks up, and y is yaw.
		Vector3 angles = this.transform.eulerAngles;
		x = angles.y;
		y = angles.x > 180 ? angles.x - 360 : angles.x;
	}
	
	/// <summary>
	/// Runs after Update so the target's own movement this frame is already applied.
	/// </summary>
	public virtual void LateUpdate() {
	
		// only want to do things if there's a target
		if (target) {
			// get the distance from the target change in distance on scroll wheel
			distance -= Input.GetAxis("Mouse ScrollWheel") * ScrollSpeed;
			
			// make sure distance does not go below 0
			if (!(distance >= 0)) {
				// Distance 0 puts the camera on the target, so zooming in stops there instead of
				// passing through to the other side.
				distance = 0;
			}
			
			if (Input.GetMouseButton(1)) {
				// Map input to axis values
				x += Input.GetAxis("Mouse X") * xSpeed;
				y -= Input.GetAxis("Mouse Y") * ySpeed;
			
				// limit the up and down axis climb
				y = System.Math.Clamp(ClampAngle(y), -90f, 90f);	
				
				// Limits rotation for some reason, relic from other script.
				x = ClampAngle(x);
			}
			
			// Screen panning with Middle mouse button.
			if (Input.GetMouseButton(2)) {
				// Pan step grows with distance, so at 0 distance one unit of mouse moves 0.1 units
				// and at 500 it moves 5.1.
				xMove = Input.GetAxis("Mouse X") * xMoveSpeed * (distance + 10);
				yMove = Input.GetAxis("Mouse Y") * yMoveSpeed * (distance + 10);
				// The offset is turned into camera space, so the target moves along the screen's
				// axes and the camera follows it in the same frame.
				target.position = target.position + transform.TransformDirection(new Vector3(-xMove, -yMove, 0));
			}
			
			Quaternion rotation = Quaternion.Euler(y, x, 0);
			Vector3 position = (rotation * new Vector3(0.0f, 0.0f, -distance)) + target.position;

			// update the actual camera every frame
			this.transform.rotation = rotation;
			this.transform.position = position;
		
		}
	}
	
	public static float ClampAngle (float angle) {
		// Wraps by a single turn, so -370 becomes -10 and 370 becomes 10; a value more than one
		// turn out of range stays out of range, and NaN passes through unchanged.
		if (angle < -360) {
			angle += 360;
		}
		if (angle > 360) {
			angle -= 360;
		}
		return angle;
	}
}
