/*
 * Switches the attached Animator's integer which_state according to the static healthbar_anim
 * value.
 */
using UnityEngine;

public class handle_HealthBar : MonoBehaviour {

	public Animator healthbar;

	bool check_anim = true;
	// Use this for initialization
	void Start () {

		healthbar = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {	
	}

	public static int healthbar_anim = 0;

	/// <summary>
	/// For 1 or 2, sets which_state to 0, then Invoke sets it to that value after 0.03 s of scaled
	/// time; other values change nothing and are just returned.
	/// </summary>
	public int check_which_animation()
	{
		if (healthbar_anim == 1) {

						healthbar.GetComponent<Animator> ().SetInteger ("which_state", 0);

						Invoke ("first_anim", 0.03f);

				} 

		if (healthbar_anim == 2) {
			
			healthbar.GetComponent<Animator> ().SetInteger ("which_state", 0);
			
			Invoke ("second_anim", 0.03f);
			
		} 

   return healthbar_anim;
	}

	public void first_anim()
	{
		healthbar.GetComponent<Animator> ().SetInteger ("which_state", 1);
		
		
	}

	public void second_anim()
	{
		healthbar.GetComponent<Animator> ().SetInteger ("which_state", 2);
		
		
	}


}
