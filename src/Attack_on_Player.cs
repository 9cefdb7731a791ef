/*
 * Static alert and run flags plus a health value of 1, shared without any instance.
 */
using UnityEngine;

public class Attack_on_Player : MonoBehaviour {

	public static bool get_Alert;
	public static bool alert;
	public static bool is_run;
	public static float check_health1 = 1f;
}
