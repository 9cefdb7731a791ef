using UnityEngine;
/// <summary>
/// Mouse lock logic.
/// </summary>
public class MouseLock : MonoBehaviour
{
	public float sensitivityX = 0.3f;
	public float sensitivityY = 0.3f;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	// Update is called once per frame
	void Update ()
	{
		//lock the mouse
		Screen.lockCursor = true;
		transform.localEulerAngles = transform.localEulerAngles + new Vector3 (-Input.GetAxis ("Mouse Y") * sensitivityY, Input.GetAxis ("Mouse X") * sensitivityX, 0);
	}
}
