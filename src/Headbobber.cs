/*
 * Bobs the object around its starting local height: y = start + sin(timer) × 0.05, with timer
 * advancing 10 per second.
 */
using UnityEngine;

public class Headbobber : MonoBehaviour {

	public float bobbingSpeed = 10f;
	public float bobbingAmount = 0.05f;
	float midpoint;
	float timer;

	void Start () {
		midpoint = transform.localPosition.y;
	}

	void Update () {
		timer += bobbingSpeed * Time.deltaTime;
		transform.localPosition = new Vector3 (transform.localPosition.x, midpoint + Mathf.Sin (timer) * bobbingAmount, transform.localPosition.z);
	}
}
