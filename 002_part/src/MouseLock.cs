using UnityEngine;
/// <summary>
/// Mouse lock logic.
/// </summary>
public class MouseLock : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	// Update is called once per frame
	void Update ()
	{
		//lock the mouse
		Screen.lockCursor = true;
	}
}
