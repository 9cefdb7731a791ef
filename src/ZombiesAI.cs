/*
 * Sets the static rocket-fire flag to true on every frame it updates.
 */
using UnityEngine;

public class ZombiesAI : MonoBehaviour {

	public static bool isRocketFire;

	void Update () {
		isRocketFire = true;
	}
}
