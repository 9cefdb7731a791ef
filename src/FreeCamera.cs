using UnityEngine;

public class FreeCamera : MonoBehaviour
{
	public float Speed = 10f;

	public FreeCamera()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
		float speedMultiplier = 1f;
		// Only left Shift doubles the speed.
		if (Input.GetKey(KeyCode.LeftShift))
		{
			speedMultiplier = 2f;
		}
		// Scaling by deltaTime makes Speed units per second regardless of frame rate.
		base.transform.position = base.transform.position + ((base.transform.forward * Input.GetAxis("Vertical") + base.transform.right * Input.GetAxis("Horizontal")) * this.Speed * speedMultiplier * Time.deltaTime);
	}
}
