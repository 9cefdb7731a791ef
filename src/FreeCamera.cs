/*
 * Moves the object along its forward and right axes from the Vertical and Horizontal inputs.
 */
using UnityEngine;

public class FreeCamera : MonoBehaviour
{
	public float Speed = 10f;

	private void Start()
	{
	}

	private void Update()
	{
		float speedMultiplier = 1f;
		if (Input.GetKey(KeyCode.LeftShift))
		{
			speedMultiplier = 2f;
		}
		// LeftShift doubles Speed, which is in units per second.
		transform.position = transform.position + ((transform.forward * Input.GetAxis("Vertical") + transform.right * Input.GetAxis("Horizontal")) * Speed * speedMultiplier * Time.deltaTime);
	}
}
