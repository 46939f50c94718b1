/*
 * Tilts the object up and down from vertical mouse movement each frame, clamped to limits, and
 * optionally bobs its local position on a sine path around the spot saved in Awake, scaled by how
 * hard the player presses the movement axes.
 */
using UnityEngine;

public class Camera_FPS : MonoBehaviour {
	public Vector2 rotationLimit;
	public float rotationSpeed = 600f;
	public bool invertY = true;
	//HEADBOB
	public bool headBobEnabled = true;
	public Vector2 headBobDistance = new Vector2(0.2f, 0.3f);
	public float headBobSpeed = 5.0f;
	
	private Vector3 initialLocalPos;
	private float rot;
	
	//CACHE
	private Transform t;
	
	#region build
	
	public void Awake() {
		t = transform; //Store it to cache for better performance
		initialLocalPos = t.localPosition; //Headbob
	}
	#endregion
	
	public void Update () {
		
		//VERTICAL LOOK AROUND
		rot += Input.GetAxis("Mouse Y") * rotationSpeed * ((!invertY)?1:-1) * Time.deltaTime;
		
		// rotationLimit.y is the lower bound and x the upper; x is checked last, so it wins if the
		// limits overlap.
		if(rot < rotationLimit.y) rot = rotationLimit.y;
		if(rot > rotationLimit.x) rot = rotationLimit.x;
		
		//Apply all values to the Transform
		t.localRotation = Quaternion.AngleAxis(rot, Vector3.right);
		
		//HEADBOB
		if(headBobEnabled) {
			// Capped at 1, so diagonal input of 0.6 plus 0.7 gives 1.
			float inputMagnitude = Mathf.Min(1f, Mathf.Abs(Input.GetAxis("Vertical")) + Mathf.Abs(Input.GetAxis("Horizontal")));
			
			float horiz = initialLocalPos.x + headBobDistance.x * Mathf.Sin(Time.time * headBobSpeed + Mathf.PI / 2f);
			float x = (initialLocalPos.x * (1- inputMagnitude)) + (horiz * inputMagnitude);
			
			// Twice the sideways frequency, giving two vertical bobs per sway.
			float vert = initialLocalPos.y + headBobDistance.y * Mathf.Sin(Time.time * 2f * headBobSpeed);
			float y = (initialLocalPos.y * (1- inputMagnitude)) + (vert * inputMagnitude);
			t.localPosition = new Vector3(x, y, t.localPosition.z); 
		}
	}
}
