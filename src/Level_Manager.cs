/*
 * Runs the main menu, the level-selection map and the store scene, and picks its behaviour by
 * checking the loaded scene name in Start and Update. On the map, a goto_default_then_level_N call
 * fills in the briefing texts, turns on that mission's enemy objects and plays a whoosh. It then
 * uses Invoke to schedule the camera animation (level_N_selected), hide the map buttons, and show
 * the mission dialog and the briefing voice. The static level_num records the open mission:
 * goto_selected_level loads its scene by build index, while Escape or goto_default_state runs
 * back_to_level, which plays the return animation and later restores the map through
 * set_true_mainCam.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class Level_Manager : MonoBehaviour
{
		/// <summary>
		/// 0 means no mission briefing is open and 1 to 5 is the open mission. Being static it is
		/// shared by all instances, but Start sets it back to 0 in every scene.
		/// </summary>
		public static int level_num = 0;
		public GameObject exit_dia;
		public GameObject All_buttons;
		public GameObject Main_Cam;
		public GameObject[] level_Buttons;
		public GameObject[] radar_img;
	 	public Animator  animator;
		public GameObject[] buttons_anim;
		public GameObject mission_dialog;
		public GameObject auto_text;
		public GameObject next_btn;
		/// <summary>
		/// Toggled by Escape on the main menu; Exit_No clears it so that the next Escape opens the
		/// dialog again.
		/// </summary>
		private bool show_dia;
		public Text mission_desc;
		public Text hint_txt;
		public Text diff_txt;
		public Text Reward_txt;
	 	public AudioClip onclick_sound;
	 	public AudioClip woosh_sound;
	 	public GameObject[] enemy;
		public AudioClip desc_voice;
		public AudioClip[] brief_sound;
	 	/// <summary>
	 	/// Holds the description of the current mission, set by each goto_default_then_level_N.
	 	/// Being static, it can be read as Level_Manager.mytext without an instance.
	 	/// </summary>
	 	public static string mytext;
		public static bool empty_desc;
		public GameObject source_object;
		public GameObject audio;
		public GameObject camera;
		private AudioSource audiosource;
		private GameObject all_sounds1;
		private GameObject[] all_sounds;
		private mission_Text_typing missionDesc;
	 	
	    void Start ()
		{
				// Time.timeScale is global and survives scene loads, so a pause of 0 left by the
				// main-menu exit dialog is undone when this scene starts.
				Time.timeScale = 1.0f;
	
		if (Application.loadedLevelName == "Main_Menu_Scene") {
			AdsManager.SharedObject().ShowBanner ();
		}
		    // In the store scene the AudioSource is on this object; in every other scene it is
		    // taken from source_object, which must be assigned there.
		    if (Application.loadedLevelName == "Game_Store_Scene") {
			audiosource = GetComponent<AudioSource> ();     
		} else {
			audiosource = source_object.GetComponent<AudioSource> ();   
		}      
				
				animator = GetComponent<Animator> ();
				
				level_num = 0;
				empty_desc = false;
				
				// all_sounds1 is a single "Cams"-tagged object used in the store, and all_sounds
				// holds every such object used on the map. Each one must carry an AudioListener,
				// or the enable calls below throw.
				all_sounds1 = GameObject.FindGameObjectWithTag ("Cams");
				all_sounds = GameObject.FindGameObjectsWithTag ("Cams");
		
		    if (Application.loadedLevelName == "Game_Store_Scene") {
			// A "sound" value of 0 enables the listener and 1 disables it, while any other value
			// leaves it as it is. GetInt returns 0 for a missing key, so sound is on until the
			// preference is written.
			if (PlayerPrefs.GetInt ("sound") == 0) {
				all_sounds1.GetComponent<AudioListener> ().enabled = true;
			}
			if (PlayerPrefs.GetInt ("sound") == 1) {
				all_sounds1.GetComponent<AudioListener> ().enabled = false;
			}
		}
				if (Application.loadedLevelName == "Level_Selection") {
					if (PlayerPrefs.GetInt ("sound") == 0) {
							
						foreach (GameObject x in all_sounds) {
							print ("red");
							x.GetComponent<AudioListener> ().enabled = true;
						}
			}
				    if (PlayerPrefs.GetInt ("sound") == 1) {
					
					    foreach (GameObject x in all_sounds) {
						    print ("red");
						    x.GetComponent<AudioListener> ().enabled = false;
					    }
				    }
				
		    }
	
		
		}
	
	    void Update ()
		{
				
				// Escape on the main menu toggles the exit dialog. Opening it freezes time, sets
				// the play_pause_Game flags and hides the menu buttons; closing it reverses each
				// of these steps.
				if (Application.loadedLevelName == "Main_Menu_Scene") {
						if (Input.GetKeyDown (KeyCode.Escape)) {
								show_dia = !show_dia;
								if (show_dia) {
										Time.timeScale = 0.0f;
										exit_dia.SetActive (show_dia);
										play_pause_Game.hide_crosshair = true;
										play_pause_Game.health_paused = true;
										All_buttons.SetActive (false);
								} else {
										Time.timeScale = 1.0f;
										exit_dia.SetActive (false);
										play_pause_Game.hide_crosshair = false;
										play_pause_Game.health_paused = false;
										All_buttons.SetActive (true);
								}
				
						}
				}
		
				if (Application.loadedLevelName == "Level_Selection_Scene") {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Application.LoadLevel (0);
			}
		}
				
				if (Application.loadedLevelName == "Level_Selection") {
						if (Input.GetKeyDown (KeyCode.Escape)) {
								// When a briefing is open, Escape takes the same closing path as
								// goto_default_state. The camera check that follows is separate,
								// so a single press can run both.
								if (level_num == 1 || level_num == 2 || level_num == 3 || level_num == 4 || level_num == 5) {
										// level_id passes through 0 here before back_to_level sets
										// the return state 6 to 10 about 0.01 s later.
										animator.GetComponent<Animator> ().SetInteger ("level_id", 0);
										Invoke ("back_to_level", 0.01f);
										audiosource.GetComponent<AudioSource> ().enabled = true;
										audiosource.PlayOneShot (woosh_sound);
								}
								if (camera.activeInHierarchy) {
										Application.LoadLevel (8);
								}
			} 
		
		}
		if (Application.loadedLevelName == "Game_Store_Scene") {
						if (Input.GetKeyDown (KeyCode.Escape)) {
								Application.LoadLevel (8);
						}
				}
	}
	
		/// <summary>
		/// Each Level_N loads the scene whose build index is N.
		/// </summary>
		public void Level_1 ()
		{
				Application.LoadLevel (1);
		}
		
		public void Level_2 ()
		{
				Application.LoadLevel (2);
				Time.timeScale = 1.0f;
		}
		
		public void Level_3 ()
		{
				Application.LoadLevel (3);
				Time.timeScale = 1.0f;
		}
		
		public void Level_4 ()
		{
				Application.LoadLevel (4);
				Time.timeScale = 1.0f;
		}
		
		public void Level_5 ()
		{
				Application.LoadLevel (5);
				Time.timeScale = 1.0f;
		}
		
		public void Level_selection ()
		{
				audiosource.PlayOneShot (onclick_sound);
				Application.LoadLevel (7);
				Time.timeScale = 1.0f;
		}
		
		public void Exit_yes ()
		{
				Application.Quit ();
		}
		
		/// <summary>
		/// Closes the exit dialog the same way a second Escape does and resets show_dia so the two
		/// stay in step.
		/// </summary>
		public void Exit_No ()
		{
				show_dia = false;
				Time.timeScale = 1.0f;
				exit_dia.SetActive (false);
				All_buttons.SetActive (true);
		}
		
		/// <summary>
		/// Sets level_id to the mission number to start the camera animation and switches off the
		/// map camera. Mission 1's next button is always enabled, while missions 2 to 5 unlock it
		/// only if the previous mission's preference holds the expected value.
		/// </summary>
		public void level_1_selected ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 1);
				Main_Cam.SetActive (false);
		auto_text.GetComponent<mission_Text_typing> ().enabled = true;
		next_btn.GetComponent<Button> ().enabled = true;
		}
		
		public void level_2_selected ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 2);
				Main_Cam.SetActive (false);
				if (PlayerPrefs.GetInt ("level_1") == 1) {
						next_btn.GetComponent<Button> ().enabled = true;
				} else {
						next_btn.GetComponent<Button> ().enabled = false;
				}
		auto_text.GetComponent<mission_Text_typing> ().enabled = true;
		print ("bool:" + empty_desc);
		}
		
		public void level_3_selected ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 3);
				Main_Cam.SetActive (false);
				// For example, level 3 needs PlayerPrefs "level_2" to equal 2; a missing key reads
				// 0, so the button stays disabled.
				if (PlayerPrefs.GetInt ("level_2") == 2) {
						next_btn.GetComponent<Button> ().enabled = true;
				} else {
						next_btn.GetComponent<Button> ().enabled = false;
				}
		auto_text.GetComponent<mission_Text_typing> ().enabled = true;
		}
		
		public void level_4_selected ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 4);
				Main_Cam.SetActive (false);
				if (PlayerPrefs.GetInt ("level_3") == 3) {
						next_btn.GetComponent<Button> ().enabled = true;
				} else {
						next_btn.GetComponent<Button> ().enabled = false;
				}
		auto_text.GetComponent<mission_Text_typing> ().enabled = true;
		}
		
		public void level_5_selected ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 5);
				Main_Cam.SetActive (false);
				
				if (PlayerPrefs.GetInt ("level_4") == 4) {
						next_btn.GetComponent<Button> ().enabled = true;
				} else {
						next_btn.GetComponent<Button> ().enabled = false;
				}
		auto_text.GetComponent<mission_Text_typing> ().enabled = true;
		}
		
		/// <summary>
		/// Maps mission 1 to 5 onto return animator states 6 to 10, then closes the mission
		/// (level_num 0); with level_num 0 nothing happens. The 3.2 second wait lets the fly-back
		/// finish before the map and buttons come back.
		/// </summary>
		public void back_to_level ()
		{
				if (level_num == 1) {
						animator.GetComponent<Animator> ().SetInteger ("level_id", 6);

						Invoke ("hide_mission_dia", 0.05f);
						Invoke ("set_true_mainCam", 3.2f);		
				} else if (level_num == 2) {
						animator.GetComponent<Animator> ().SetInteger ("level_id", 7);

						Invoke ("hide_mission_dia", 0.05f);
						Invoke ("set_true_mainCam", 3.2f);
				}
				else if (level_num == 3) {
						animator.GetComponent<Animator> ().SetInteger ("level_id", 8);

						Invoke ("hide_mission_dia", 0.05f);
						Invoke ("set_true_mainCam", 3.2f);
				} else if (level_num == 4) {
						animator.GetComponent<Animator> ().SetInteger ("level_id", 9);

						Invoke ("hide_mission_dia", 0.05f);
						Invoke ("set_true_mainCam", 3.2f);
				}else if (level_num == 5) {
						animator.GetComponent<Animator> ().SetInteger ("level_id", 10);
		
						Invoke ("hide_mission_dia", 0.05f);
						Invoke ("set_true_mainCam", 3.2f);
				}
				level_num = 0;
		}
		
		/// <summary>
		/// Button form of the Escape path: reset the animator, run back_to_level shortly after, and
		/// play the whoosh.
		/// </summary>
		public void goto_default_state ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 0);
				Invoke ("back_to_level", 0.01f);
				audiosource.GetComponent<AudioSource> ().enabled = true;
				audiosource.PlayOneShot (woosh_sound);
		}
		
		/// <summary>
		/// Timeline from the click: camera animation at 0.01 s, map buttons hidden at 0.08 s,
		/// dialog at 4.5 s, voice at 5 s. Enemy indices per mission are 0–1, 2–3, 4, 5–6 and 7–8,
		/// so enemy needs at least nine entries.
		/// </summary>
		public void goto_default_then_level_1 ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 0);
				enemy [0].SetActive (true);
				enemy [1].SetActive (true);
				Invoke ("level_1_selected", 0.01f);
				Invoke ("hide_buttons", 0.08f);
				Invoke ("show_mission_dia", 4.5f);
				// This value is what goto_selected_level loads and what back_to_level uses to
				// choose the return animation.
				level_num = 1;

				// Stored in the static mytext; the hint, difficulty and reward are written
				// straight to their Text fields.
				mytext = "Clear the main entrance of enemy's base from your helicopter.";
		
				hint_txt.text = "Use RPG to destroy enemy vehicles.";
				diff_txt.text = "Easy";
				Reward_txt.text = "$ 2500";
				
				audio.SetActive (true);
				audiosource.GetComponent<AudioSource> ().enabled = true;	
				audiosource.PlayOneShot (woosh_sound);
		Invoke ("briefing_sound_level1", 5.0f);	
		AdsManager.SharedObject ().HideBanner ();
		
				
		}
		public void goto_default_then_level_2 ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 0);
				enemy [2].SetActive (true);
				enemy [3].SetActive (true);
				
				Invoke ("level_2_selected", 0.01f);
				Invoke ("hide_buttons", 0.08f);
				Invoke ("show_mission_dia", 5f);
				level_num = 2;

				mytext = "Select the right spot and clear the initial area of enemy's base.";
		
				hint_txt.text = "Select the better spot with better visibility at enemies.";
				diff_txt.text = "Medium";
				Reward_txt.text = "$ 3500";
	
				audio.SetActive (true);
				audiosource.GetComponent<AudioSource> ().enabled = true;
				audiosource.PlayOneShot (woosh_sound);
		Invoke ("briefing_sound_level2", 5.0f);	
		AdsManager.SharedObject ().HideBanner ();
				
		}
		public void goto_default_then_level_3 ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 0);
				enemy [4].SetActive (true);
				Invoke ("level_3_selected", 0.01f);
				// Missions 3 and 4 switch the map camera off at once, in addition to the delayed
				// level_N_selected call.
				Main_Cam.SetActive (false);
				Invoke ("hide_buttons", 0.08f);
				Invoke ("show_mission_dia", 5f);
				level_num = 3;

				mytext = "Clear 7 watch towers, each tower is guarded with 2 armed soldiers.";
		
				hint_txt.text = "Be quick while using your aiming and shooting abilities.";
				diff_txt.text = "Hard";
				Reward_txt.text = "$ 5000";
				
				audio.SetActive (true);
				audiosource.GetComponent<AudioSource> ().enabled = true;
				audiosource.PlayOneShot (woosh_sound);
		      	Invoke ("briefing_sound_level3", 4.6f);		
		AdsManager.SharedObject ().HideBanner ();
				
		}
		
		public void goto_default_then_level_4 ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 0);
				enemy [5].SetActive (true);
				enemy [6].SetActive (true);
				Invoke ("level_4_selected", 0.01f);
				Main_Cam.SetActive (false);
				Invoke ("hide_buttons", 0.08f);
				Invoke ("show_mission_dia", 4f);
				level_num = 4;
		
				mytext = "Kill the armed gunmen, reach the machine gun and destroy their air defence.";
		
				hint_txt.text = "Be careful while moving towards the machine gun.";
				diff_txt.text = "Hard";
				Reward_txt.text = "$ 8500";
			
				audio.SetActive (true);
				audiosource.GetComponent<AudioSource> ().enabled = true;		
				audiosource.PlayOneShot (woosh_sound);
				Invoke ("briefing_sound_level4", 4.0f);	
		AdsManager.SharedObject ().HideBanner ();
		}
		public void goto_default_then_level_5 ()
		{
				animator.GetComponent<Animator> ().SetInteger ("level_id", 0);
				enemy [7].SetActive (true);
				enemy [8].SetActive (true);
				Invoke ("level_5_selected", 0.000010f);
				Invoke ("hide_buttons", 0.08f);
				Invoke ("show_mission_dia", 4.5f);
				level_num = 5;

				mytext = "Plant 4 bombs at various spots in the base, each spot has a number of armed gunmen.";
			
				hint_txt.text = "Choose the easiest way to reach your next spot.";
				diff_txt.text = "Very hard";
				Reward_txt.text = "$ 10000";
				
				audio.SetActive (true);
				audiosource.GetComponent<AudioSource> ().enabled = true;	
				audiosource.PlayOneShot (woosh_sound);
		      	Invoke ("briefing_sound_level5", 4.5f);	
		AdsManager.SharedObject ().HideBanner ();
				
		}
	
		
		/// <summary>
		/// Loads the build index equal to level_num. With level_num 0 no branch runs, and only the
		/// click sound plays.
		/// </summary>
		public void goto_selected_level ()
		{
		audiosource.GetComponent<AudioSource> ().enabled = true;
		audiosource.PlayOneShot (onclick_sound);
		if (level_num == 1) {
			  Application.LoadLevel (1);
		} else if (level_num == 2) {
			 Application.LoadLevel (2);
		} else if (level_num == 3) {
			 Application.LoadLevel (3);
		} else if (level_num == 4) {
			 Application.LoadLevel (4);
		} else if (level_num == 5) {
			 Application.LoadLevel (5);
		}
				
		}
		

		
		/// <summary>
		/// Restores the map after the return animation. It turns on the camera, two radar images
		/// and eight level buttons, and hides all nine enemy objects and the audio object, so the
		/// arrays need at least 2, 8 and 9 entries.
		/// </summary>
		public void set_true_mainCam ()
		{

				Main_Cam.SetActive (true);
				radar_img [0].SetActive (true);
				radar_img [1].SetActive (true);
				level_Buttons [0].SetActive (true);
				level_Buttons [1].SetActive (true);
				level_Buttons [2].SetActive (true);
				level_Buttons [3].SetActive (true);
				level_Buttons [4].SetActive (true);
				level_Buttons [5].SetActive (true);
				level_Buttons [6].SetActive (true);
				level_Buttons [7].SetActive (true);
				enemy [0].SetActive (false);
				enemy [1].SetActive (false);
				enemy [2].SetActive (false);
				enemy [3].SetActive (false);
				enemy [4].SetActive (false);
				enemy [5].SetActive (false);
				enemy [6].SetActive (false);
				enemy [7].SetActive (false);
				enemy [8].SetActive (false);
				audio.SetActive (false);


		}
		
		/// <summary>
		/// Loads build index 6.
		/// </summary>
		public void next_level_screen ()
		{
				Application.LoadLevel (6);		
		}
		
		/// <summary>
		/// Build index 8 is also the scene that Escape opens from the store and from the map when
		/// camera is active.
		/// </summary>
		public void back_to_Menu ()
		{	
				Application.LoadLevel (8);	
				audiosource.GetComponent<AudioSource> ().enabled = true;
				audiosource.PlayOneShot (onclick_sound);
		}
		
		
		/// <summary>
		/// Reverses the button and radar part of set_true_mainCam; the enemy objects are left
		/// alone.
		/// </summary>
		public void hide_buttons ()
		{
				level_Buttons [0].SetActive (false);
				level_Buttons [1].SetActive (false);
				level_Buttons [2].SetActive (false);
				level_Buttons [3].SetActive (false);
				level_Buttons [4].SetActive (false);
				level_Buttons [5].SetActive (false);
				level_Buttons [6].SetActive (false);
				level_Buttons [7].SetActive (false);
				
				radar_img [0].SetActive (false);
				radar_img [1].SetActive (false);
		}
		
		/// <summary>
		/// Toggles the auto_text object together with the dialog; its mission_Text_typing component
		/// is enabled separately by level_N_selected.
		/// </summary>
		public void show_mission_dia ()
		{
		mission_dialog.SetActive (true);
		auto_text.SetActive (true);
		}
		
		public void hide_mission_dia ()
		{
				mission_dialog.SetActive (false);
				auto_text.SetActive (false);	
		}
		/// <summary>
		/// Mission N plays brief_sound[N-1], so the array needs five clips, and the source volume
		/// is set to full.
		/// </summary>
		public void briefing_sound_level1 ()
		{
			audiosource.PlayOneShot (brief_sound [0]);
			audiosource.volume = 1.0f;
		}
		public void briefing_sound_level2 ()
		{
		audiosource.PlayOneShot (brief_sound [1]);
		audiosource.volume = 1.0f;
		}
		public void briefing_sound_level3 ()
		{
		audiosource.PlayOneShot (brief_sound [2]);
		audiosource.volume = 1.0f;
		}
		public void briefing_sound_level4 ()
		{
		audiosource.PlayOneShot (brief_sound [3]);
		audiosource.volume = 1.0f;
		}
		public void briefing_sound_level5 ()
		{
		audiosource.PlayOneShot (brief_sound [4]);
		audiosource.volume = 1.0f;
		}

		/// <summary>
		/// Clears the shown mission description.
		/// </summary>
		public void write_mission_desc ()
		{
				mission_desc.text = string.Empty;
		}
		   /// <summary>
		   /// The animators on the two buttons_anim objects run only between PointerEnter and
		   /// PointerExit, which take BaseEventData so they can be bound as event-trigger
		   /// callbacks.
		   /// </summary>
		   public void PointerEnter (BaseEventData eventData) {
		buttons_anim[0].GetComponent<Animator> ().enabled = true;	
		buttons_anim[1].GetComponent<Animator> ().enabled = true;	
 		print ("hover");
    }
		    public void PointerExit (BaseEventData eventData) {
				buttons_anim[0].GetComponent<Animator> ().enabled = false;	
		buttons_anim[1].GetComponent<Animator> ().enabled = false;	
 		print ("hover");
	    }
	
	/// <summary>
	/// Opens an external store page through Application.OpenURL.
	/// </summary>
	public void share_link ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.army.headquarter.invasion");
	}
	public void more_link ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}
}
