using UnityEngine;

public class velocityMinimizer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		rigidbody.velocity = rigidbody.velocity.normalized;
	}


	/// <summary>
	/// Freezes the body as kinematic, then Invoke calls on by name after 0.3 seconds.
	/// </summary>
	void off(){
		rigidbody.isKinematic = true;
		Invoke ("on",.3f);
	}
	
	void on(){
		rigidbody.isKinematic = false;
	}
}
