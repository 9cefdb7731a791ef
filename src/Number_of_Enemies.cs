/*
 * Once every listed enemy is destroyed or null, adds one to the static check_bomb and shows the
 * bomb button, only once.
 */
using UnityEngine;

public class Number_of_Enemies : MonoBehaviour {

	public static int check_bomb;
	public GameObject[] enemies;
	public GameObject bomb_btn;
	bool spot_cleared = false;

	void Start () {
		check_bomb = 0;
	}

	void Update () {
		if (spot_cleared == true) {
			return;
		}
		foreach (GameObject i in enemies) {
			if (i != null) {
				return;
			}
		}
		spot_cleared = true;
		check_bomb++;
		bomb_btn.GetComponent<CanvasGroup>().alpha = 1;
	}
}
