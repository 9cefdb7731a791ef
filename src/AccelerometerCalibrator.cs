/*
 * Publishes each frame's acceleration minus a static baseline; Calliberate sets that baseline to
 * the current reading.
 */
using UnityEngine;

public class AccelerometerCalibrator : MonoBehaviour {
	
	static Vector3 FirstInput;
	public static Vector3 CalliberatedInput;
	
	void Start()
	{
		// Until Calliberate runs, the raw acceleration passes through unchanged.
		FirstInput = Vector3.zero;
	}
	
	void Update()
	{
		CalliberatedInput = Input.acceleration - FirstInput;
	}
	
	
	
	public static void Calliberate()
	{
		FirstInput = Input.acceleration;
	}
		
}
