/*
 * Orbits this transform around target at a distance kept between distanceMin and distanceMax.
 * Update records where the first touch begins and, on every Moved frame, adds the full
 * displacement since then, divided by 90, to the yaw x and the pitch y. Because startPos is reset
 * only on Began, the turn rate grows with how far the finger has dragged: a drag of 180 px to the
 * right adds 2 degrees every frame. LateUpdate adds a constant drift chosen by the direction
 * flags, applies scroll-wheel and pinch zoom, clamps the values and places the camera.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Key Mouse Orbit")]
public class SmoothLookAt:MonoBehaviour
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
	/// Yaw and pitch in degrees, set from the transform in Start.
	/// </summary>
	private float x = 0.0f;
    private float y = 0.0f;
	private float distanceCurrent = 0.0f;
	public float startTime;
	public Vector2 startPos; // For getting touch position
	/// <summary>
	/// The flags change only when a drag goes the opposite way, so the drift direction continues
	/// after the finger lifts.
	/// </summary>
	public bool left;
	public bool right;
	public bool upperLeft;
	public bool upperRight;
	public Matrix4x4 calibrationMatrix;
	
	public virtual void  Start (){
		calibrateAccelerometer();
		
		 var angles = transform.eulerAngles;
	        x = angles.y;
	        y = angles.x;
			distanceCurrent = distanceInitial;
		// Make the rigid body not change rotation
    	if (rigidbody)
       		rigidbody.freezeRotation = true;
	}
	
	 public virtual void  Update (){
		//Move left and right and up and down
	
		
		if(Input.touchCount > 0)
{
	Touch touch = Input.GetTouch(0);
	if(touch.phase == TouchPhase.Began)
	{
		startPos = touch.position;
		
	}
	else if(touch.phase == TouchPhase.Moved)
	{
		
		// Mathf.Sign returns 1 for zero, so a move with no horizontal change still sets right.
		if(Mathf.Sign(touch.position.x - startPos.x) > 0)
		{
			x += (touch.position.x - startPos.x )/90;
			right = true;
			left = false;
		}
		else if(Mathf.Sign(touch.position.x - startPos.x) < 0)
		{
			x += (touch.position.x - startPos.x )/90;
		
			left = true;
			right = false;
		}
		if(Mathf.Sign(touch.position.y - startPos.y) > 0)
		{
			// Subtracting means that dragging upward lowers the pitch.
			y -= (touch.position.y - startPos.y )/90;
			upperRight = true;
			upperLeft = false;
		}
		else if(Mathf.Sign(touch.position.y - startPos.y) < 0)
		{
			y -= (touch.position.y - startPos.y )/90;
		
			upperLeft = true;
			upperRight = false;
		}		
		
	}
}
	}
	
	/// <summary>
	/// LateUpdate runs after every Update, so the same frame's touch changes are applied.
	/// </summary>
	public virtual void  LateUpdate (){
		if (target) {
			
			// The drift is applied per frame and so depends on frame rate: +0.01 when right, −0.01
			// when left, −0.08 when neither flag is set.
			if(right)
			x += 0.01f; 
			else if(left)
			x -= 0.01f;
			else
		        x -= 0.08f;
			
					        distanceCurrent -= Input.GetAxis("Mouse ScrollWheel")*scrollSpeed;	
			
			
			// Pinch to zoom.
			if (Input.touchCount > 1) {
		 		var touchZero = Input.GetTouch (0);
		        var touchOne = Input.GetTouch (1);
		 
		        var touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
		        var touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
		 
		        var prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
		        var touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
		 
		        // Half the change in finger spacing, in pixels: spreading the fingers by 20 px
		        // pulls 12.5 down to 2.5, which the clamp then raises to 10.
		        distanceCurrent -= (touchDeltaMag-prevTouchDeltaMag)/2;
			}
		    distanceCurrent = Mathf.Clamp(distanceCurrent, distanceMin, distanceMax);
	   		// Pitch is held within [yMinLimit, yMaxLimit], −40 to 80 by default.
	   		y = ClampAngle(y, yMinLimit, yMaxLimit);
				 
	        var rotation = Quaternion.Euler(y, x, 0);
	        // Places the camera distanceCurrent behind the target along the rotated −z axis; with
	        // identity rotation it lands at target + (0, 0, −12.5).
	        var position = rotation * new Vector3(0.0f, 0.0f, -distanceCurrent) + target.position;
	 		
	        transform.rotation = rotation;
	        transform.position = position;
		}
	}
	
	/// <summary>
	/// Wraps only once and only outside ±360, so 370 becomes 10 before the clamp.
	/// </summary>
	public static float  ClampAngle ( float   angle ,   float   min ,   float   max  ){
		
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
		
	}
	 //calibrateAccelerometer
	 public virtual void  calibrateAccelerometer (){
                Vector3 acceleration = iPhoneInput.acceleration;
                // Maps (0,0,−1) onto the acceleration sampled at Start; the inverse matrix
                // expresses later readings relative to that rest pose.
                Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(0.0f, 0.0f, -1.0f), acceleration);
                //Rotation quaternion
                Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, rotateQuaternion, new Vector3(1.0f, 1.0f, 1.0f));
                //create our inverse
                calibrationMatrix = matrix.inverse;
    }
    public virtual Vector3  getAccelerometer ( Vector3   accelerator  ){
		 
                // MultiplyVector ignores translation, so only the rotation is applied.
                return calibrationMatrix.MultiplyVector(accelerator);
    }
}
