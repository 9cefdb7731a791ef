/*
 * Moves the player from an intro camera to one of two shooting spots. A side is chosen when the
 * public static Right_count or Left_count is positive; both are zeroed in Start. Update then calls
 * the matching method every frame. That method keeps the count at 1 and steps shared frame
 * counters: after more than 38 frames the player object replaces move_Cam, and after more than 135
 * the fade objects switch off. Each call also hides the spot pickers and the other side's crates,
 * and wakes that side's three enemies once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Select_Spot_to_Shoot : MonoBehaviour {



	public GameObject fadeIn;
	public GameObject fadeOut;

	public GameObject spot1_Player;
	public GameObject spot1_blink;
	public GameObject spot2_blink;
	public GameObject move_Cam;
	public GameObject[] Enemies;
	public GameObject[] crate_position;
	public GameObject Gameplay;

	public GameObject jeep;
	public GameObject Rain_effect;
	public GameObject[] arrows;
	public GameObject Radar_btn;


	public GameObject player;
	public GameObject camera;

	public static bool visible= true;

	public static int Right_count;
	public static int Left_count;


	
	private GameObject Game_play_control;
	private GameObject Right_btn;
	private GameObject Left_btn;
	private GameObject[] all_sounds;

	/// <summary>
	/// Frame counter shared by both spot methods, which also share check_fade and check_dead.
	/// </summary>
	private int Switch_to_player;

	/// <summary>
	/// Position the player is moved to for the left spot; the right spot keeps spot1_Player where
	/// it stands.
	/// </summary>
	Vector3 player_position = new Vector3(-258.61f,59.85f,15.8f);

	private int check_dead;
	public static int check_fade;

	// Use this for initialization
	void Start () {

		                          Right_count = 0;
		                          Left_count = 0;
		                          

		
		                        check_fade = 0;
		                          visible = true;

		
		
	                            
		// GameObject.Find only returns active objects, so both buttons must be active at Start;
		// the kept references let the spot methods hide them later.
		Right_btn = GameObject.Find("Right_spot");
		Left_btn = GameObject.Find("Left_spot");


		all_sounds = GameObject.FindGameObjectsWithTag("Cams");


	}
	
	// Update is called once per frame
	void Update () {

		if (Right_count > 0) {

			select_spot1();
		}

		if (Left_count > 0) {

			select_spot2();
		}
	}


	public void select_spot1()
	{
		
		

		Right_count = 1;


		fadeIn.SetActive(true);
		fadeOut.SetActive(true);

		Switch_to_player = Switch_to_player + 1;
		// Counts calls, one per frame: the 39th call switches cameras, about 0.65 s at 60 fps.
		if (Switch_to_player > 38) {
			
			move_Cam.SetActive (false);
			spot1_Player.SetActive (true);
			
			if(visible==true)
			{
				Gameplay.GetComponent<CanvasGroup> ().alpha = 1;
				
				Radar_btn.SetActive(true);
				
				// A sound pref of 0 turns the listener on and 1 turns it off; any other value
				// leaves it as is.
				if (PlayerPrefs.GetInt("sound") ==0) {
					
					camera.GetComponent<AudioListener> ().enabled = true;
				}
				
				if (PlayerPrefs.GetInt("sound") ==1) {
					
					camera.GetComponent<AudioListener> ().enabled = false;
				}
				
				
				
			}
			

		}
		
		
		check_fade = check_fade + 1;
		
		if(check_fade > 135)
		{

			fadeIn.SetActive(false);

		
		fadeOut.SetActive(false);
		}
		
		spot1_blink.SetActive(false);
		spot2_blink.SetActive(false);

		Right_btn.SetActive (false);
		Left_btn.SetActive (false);
		arrows[0].SetActive (false);
		arrows [1].SetActive (false);

		crate_position [3].SetActive (false);
		crate_position [4].SetActive (false);
		crate_position [5].SetActive (false);


		if ((Enemies [0] != null) || (Enemies [1] != null) || (Enemies [2] != null)) {

						// check_dead limits the enemy activation to the first call, even though
						// the method runs every frame.
						if(check_dead==0)
						{
						 Enemies [0].SetActive (true);
						 Enemies [1].SetActive (true);
						 Enemies [2].SetActive (true);
						 check_dead = check_dead + 1;
						}
				}
			}


	public void select_spot2()
	{




		Left_count = 1;

		fadeIn.SetActive (true);
		fadeOut.SetActive (true);


		Switch_to_player = Switch_to_player + 1;
		if (Switch_to_player > 38) {
				
			move_Cam.SetActive (false);
			// Moved before activation so the player appears at the left spot.
			spot1_Player.transform.position =player_position ;
			spot1_Player.SetActive (true);
				
			Gameplay.GetComponent<CanvasGroup>().alpha = 1;

			Radar_btn.SetActive(true);
				
				
				
			if (PlayerPrefs.GetInt("sound") ==0) {
					
				camera.GetComponent<AudioListener> ().enabled = true;
			}
				
			if (PlayerPrefs.GetInt("sound") ==1) {
					
				camera.GetComponent<AudioListener> ().enabled = false;
			}
				
				
			
		}
		
		
		check_fade = check_fade + 1;
		
		if(check_fade > 135)
		{
			
			fadeIn.SetActive(false);
			
			
			fadeOut.SetActive(false);
		}
		
		spot1_blink.SetActive(false);
		spot2_blink.SetActive(false);
			
			Right_btn.SetActive (false);
			Left_btn.SetActive (false);
			arrows [0].SetActive (false);
			arrows [1].SetActive (false);

		crate_position [0].SetActive (false);
		crate_position [1].SetActive (false);
		crate_position [2].SetActive (false);
		jeep.SetActive (false);

				
				if ((Enemies [3] != null) || (Enemies [4] != null) || (Enemies [5] != null)) {
					
					
						if(check_dead==0)
						{
						Enemies [3].SetActive (true);
						Enemies [4].SetActive (true);
						Enemies [5].SetActive (true);
						check_dead = check_dead + 1;
						}
					}
			}
	
}
