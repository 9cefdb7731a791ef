/*
 * Orbits this transform around target like SmoothLookAt but in local space, using
 * localEulerAngles, target.localPosition and a local rotation and position. Only horizontal drags
 * inside TouchArea steer the yaw, so the pitch stays at its Start value after clamping. LateUpdate
 * adds 1.2 degrees of drift per frame, applies scroll-wheel and pinch zoom, clamps, and writes the
 * local transform.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Key Mouse Orbit")]
public class camRot:MonoBehaviour
{
	public Transform target;
	//Rotation
	public float distanceMin = 10f;
	public float distanceMax = 15f;
	public float distanceInitial = 12.5f;
	public float scrollSpeed = 1f;
	public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;
	public int yMinLimit=-40;
	public int yMaxLimit=80;
	/// <summary>
	/// Start overwrites both values with the transform's local angles.
	/// </summary>
	private float x = 112.7344f;
    private float y = 486.6357f;
	private float distanceCurrent = 0.0f;
	public float startTime;
	public Vector2 startPos; // For getting touch position
	public bool left;
	public bool right;
	public bool upperLeft;
	public bool upperRight;
	public Rect TouchArea;
	public Matrix4x4 calibrationMatrix;
	
	 public virtual void  Start (){
		// Touch positions start at the bottom-left of the screen, so on 1080 px height touches
		// with y < 216 fall outside this rectangle and are ignored.
		TouchArea = new Rect (0 * Screen.width, (Screen.height) *(0.2f) , Screen.width, (Screen.height) *(0.8f)); 
		calibrateAccelerometer();
		
		 var angles = transform.localEulerAngles;
	        x = angles.y;
	        y = angles.x;
			distanceCurrent = distanceInitial;
		// Make the rigid body not change rotation
    	if (GetComponent<Rigidbody>())
       		GetComponent<Rigidbody>().freezeRotation = true;
	}
	
	 public virtual void  Update (){
		//Move left and right and up and down
	
		
		if(Input.touchCount > 0)
{
	Touch touch = Input.touches[0];
	
	// Touches outside the area do nothing, including a Began, so startPos keeps its old value.
	if(TouchArea.Contains(touch.position))
	{
	if(touch.phase == TouchPhase.Began)
	{
		startPos = touch.position;
		
	}
	else if(touch.phase == TouchPhase.Moved)
	{
		
		// Mathf.Sign(0) is 1, so a move with no horizontal change goes to the second branch and
		// sets right.
		if(Mathf.Sign(touch.position.x - startPos.x) < 0)
		{
			x += (touch.position.x - startPos.x )/90;
			right = false;
			left = true;
			
		}
		else if(Mathf.Sign(touch.position.x - startPos.x) > 0)
		{
			x += (touch.position.x - startPos.x )/90;
			left = false;
			right = true;
		
		}
		
	
	}
}
}
	}
	
	public virtual void  LateUpdate (){
		if (target) {
			
			// 1.2 degrees per frame is 72 degrees per second at 60 fps; −1.2 applies both when
			// left is set and when neither flag is set.
			if(right)
			x += 1.2f; 
			else if(left)
			x -= 1.2f;
			else
		        x -= 1.2f;
			
					        distanceCurrent -= Input.GetAxis("Mouse ScrollWheel")*scrollSpeed;	
			
			
			// Pinch to zoom.
			if (Input.touchCount > 1) {
		 		var touchZero = Input.GetTouch (0);
		        var touchOne = Input.GetTouch (1);
		 
		        var touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
		        var touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
		 
		        var prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
		        var touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
		 
		        distanceCurrent -= (touchDeltaMag-prevTouchDeltaMag)/2;
			}
		    distanceCurrent = Mathf.Clamp(distanceCurrent, distanceMin, distanceMax);
	   		// ClampAngle wraps by 360, e.g. 350 becomes -10, before clamping to the limits.
	   		y = ClampAngle(y, yMinLimit, yMaxLimit);
				 
	        var rotation = Quaternion.Euler(y, x, 0);
	        // Uses target.localPosition, so the result is relative to this transform's parent.
	        var position = rotation * new Vector3(0.0f, 0.0f, -distanceCurrent) + target.localPosition;
	 		
	        transform.localRotation = rotation;
	        transform.localPosition = position;
		}
	}
	
	public static float  ClampAngle ( float   angle ,   float   min ,   float   max  ){
		
		// Wraps at ±180, unlike SmoothLookAt, and only once: 560 becomes 200 and then clamps to
		// 80.
		if (angle < -180)
			angle += 360;
		if (angle > 180)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
		
	}
	 //calibrateAccelerometer
	 public virtual void  calibrateAccelerometer (){
                Vector3 acceleration = Input.acceleration;
                // FromToRotation uses only the direction of the reference vector, not its length.
                Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(352.1544f, 0.0f, 0.0f), acceleration);
                //Rotation quaternion
                Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, rotateQuaternion, new Vector3(1.0f, 1.0f, 1.0f));
                //create our inverse
                calibrationMatrix = matrix.inverse;
    }
    public virtual Vector3  getAccelerometer ( Vector3   accelerator  ){
		 
                // Rotates the vector by the inverse of the start pose; translation is ignored.
                return calibrationMatrix.MultiplyVector(accelerator);
    }
}
