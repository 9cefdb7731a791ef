using UnityEngine;

public class ZombiesAI : MonoBehaviour {

	public static bool isRocketFire;
}
