using UnityEngine;

public class GunHanddle : MonoBehaviour {

	public static bool check_infrared;
	// 0 to 5 are the store's guns, 6 the RPG or the machine gun.
	public GameObject[] guns;

	void Start () {
		SwitchGun (Gun_Selection.gun_num);
	}

	public void SwitchGun(int index)
	{
		for (int i = 0; i < guns.Length; i++) {
			guns [i].SetActive (i == index);
		}
	}
}
