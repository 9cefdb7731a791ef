using UnityEngine;

public class Number_of_Enemies : MonoBehaviour {

	public static int check_bomb;
}
