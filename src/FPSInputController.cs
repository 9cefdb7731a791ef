/*
 * Each zoom button press flips the static zoom flag that all instances share.
 */
using UnityEngine;

public class FPSInputController : MonoBehaviour {

	public static bool check_zoom;

	public void zoombtnpress()
	{
		check_zoom = !check_zoom;
	}
}
