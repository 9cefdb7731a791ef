/*
 * Holds only a minimumY setting, with no behaviour.
 */
using UnityEngine;

public class FPSController : MonoBehaviour {

	public float minimumY;
}
