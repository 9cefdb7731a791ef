/*
 * Runs the in-mission HUD and mission flow for five scenes, chosen by the loaded level name.
 * Score() reads the static score and turns it into an "n / total" label and a draining bar. At set
 * scores it switches weapons, activates helicopters, shows timed messages, adds cash to the
 * Total_points1 preference and sets Player_Health.check_mission_status to 2. Update polls Escape
 * every frame to toggle the pause dialog (freezing Time.timeScale and muting listeners) or close
 * the map view. It calls mission_status to show the failure dialog, and runs frame counters that
 * time fades and camera swaps. Many helpers are started by name through Invoke, so those strings
 * must match the method names.
 */
using UnityEngine;

public class Game_UI : MonoBehaviour {
    /// <summary>
    /// Shown only by mission_status, when the mission status reads 1.
    /// </summary>
    public GameObject mission_failed_dia;
    public GameObject mission_comp_dia;
    /// <summary>
    /// Static, so it keeps its value across scene loads; Start resets it to 0. Score,
    /// jeep_distroy_view and heli_coming all branch on its exact value.
    /// </summary>
    public static int score = 0;
    public UnityEngine.UI.Text Game_score;
    /// <summary>
    /// fade_in and fade_out are always switched on and off together as a pair. Cam1 is turned off
    /// and Cam2 on at the end of Scene_1 and in switch_player.
    /// </summary>
    public GameObject fade_in, fade_out, Cam1, Cam2;
    public GameObject[] guns;
    public GameObject[] Jeeps;
    /// <summary>
    /// Index 0 and 1 are the two Scene_2 spots; active_first_helis also needs index 2, so Scene_4
    /// needs at least three entries.
    /// </summary>
    public GameObject[] Heli;
    public GameObject Pause_dia;
    /// <summary>
    /// Indexed from Number_of_Enemies.check_bomb with an uneven mapping: 1 uses entry 1, 2 uses
    /// entry 0, 3 uses entry 2 and 4 uses entry 3.
    /// </summary>
    public GameObject[] bomb_planted;
    public GameObject bomb_btn, action_cam;
    public GameObject mainCam, mapCam, infrared_img, zoomScope;
    public GameObject player, zoomSlider;
    /// <summary>
    /// Both this animator and cash_amount come from the object tagged "cash". If no such object
    /// exists, Start throws before the later lookups run.
    /// </summary>
    private Animator cash_anim;
    private GameObject cash_amount;
    private GameObject[] enemy_body, enemy_head;
    private AudioSource audiosource;
    public AudioClip desc_voice;
    public GameObject message_txt, message_txt1;
    public GameObject shot, Radar_btn;
    public Texture2D enemy_pointer;
    public UnityEngine.UI.Image score_bar;
    public GameObject pointer;
    public AudioClip onclick_sound;
    private GameObject joystick, Gameplay_control, Zoom_btn, RPG;
    private Rect rect;
    /// <summary>
    /// Every object tagged "Cams". Muting and unmuting is done by toggling each one's
    /// AudioListener, so each needs that component.
    /// </summary>
    private GameObject[] all_sounds;
    private GameObject all_sounds1;
    /// <summary>
    /// Tagged "gameplay_sound"; their AudioSources are toggled only on Scene_2 code paths.
    /// </summary>
    private GameObject[] gameplay_music;
    private GameObject[] fire_sound;
    private GameObject[] enemy_fire_sound;
    public AudioClip[] voice;
    private GunHanddle gunHanddle;
    /// <summary>
    /// Position the player is moved to in heli_coming; it is applied every frame while that
    /// method's branch is active.
    /// </summary>
    private Vector3 player_position = new Vector3(-229.27f, 47.51f, -23.05f);
    private Vector3 tower_position = new Vector3(-250.75f, 54.3f, 20.79f);
    private int switch_position = 0;
    private int switch_cam = 0;
    private int show_mission_dia = 0;
    private bool show_dia = false;
    private int gun_num = 0;
    /// <summary>
    /// check_fade and check_fade_at_comp count Update frames, not seconds, so how long a fade lasts
    /// depends on the frame rate. check_jeep keeps the first jeep's collider from being enabled
    /// more than once.
    /// </summary>
    private int check_jeep = 0, check_heli = 0, check_fade = 0, check_fade_at_comp = 0, check_fade_at_comp1 = 0;
    private int check_gunship = 0;
    /// <summary>
    /// fadescreen is shared by both Scene_2 spot helpers, so calls for either spot add to the same
    /// count.
    /// </summary>
    private int fadescreen = 0, fadescreen1 = 0;
    /// <summary>
    /// Static like score; chain_gun_muzzle and show_pause_dia are reset in Start because statics
    /// survive a level reload.
    /// </summary>
    public static int switch_RPG = 0;
    public static bool chain_gun_muzzle = false;
    private float delay_time = 3f;
    /// <summary>
    /// True while the main camera is shown. Update and show_RadarMap both flip it when they swap to
    /// or from the map camera.
    /// </summary>
    private bool map_closed = true;
    /// <summary>
    /// Becomes true once fadescreen passes 130. After that, Scene_2's score-9 branch hides the fade
    /// instead of starting it.
    /// </summary>
    private bool isfade = false;
    private bool isHeli = false;
    public static bool show_pause_dia = false;
    /// <summary>
    /// One-shot guards. RPG_active switches to gun 6 only while isRPG is true and then clears it.
    /// jeep_distroy_view switches back and sets it true again; machine_gun_active uses isMachineGun
    /// the same way.
    /// </summary>
    private bool isRPG = true;
    private bool isMachineGun = true;
    /// <summary>
    /// Lets show_ads show the interstitial at most once for this component's lifetime, while the
    /// banner is shown on every call.
    /// </summary>
    private bool checkadd = true;
    
    private void Awake()
    {
        // Never sleep
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    // Use this for initialization
    void Start () {
        // GameObject.Find only returns active objects, so "Game_play", "Joystick" and "Zoom" must
        // be active when the scene starts. Otherwise the later SetActive calls on them throw.
        Gameplay_control = GameObject.Find("Game_play");
		cash_anim = GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>();
        cash_amount = GameObject.FindGameObjectWithTag("cash");
        // A previous scene may have been left paused or failed with timeScale at 0, and that
        // setting carries over, so it is forced back to 1 here.
        score = 0;
        Time.timeScale = 1;
        
        chain_gun_muzzle = false;
        show_pause_dia = false;
		gunHanddle = player.GetComponent<GunHanddle>();
        joystick = GameObject.Find("Joystick");
        Zoom_btn = GameObject.Find("Zoom");
        enemy_body = GameObject.FindGameObjectsWithTag("enemyBody");
        enemy_head = GameObject.FindGameObjectsWithTag("enemyHead");
        audiosource = GetComponent<AudioSource>();
        all_sounds = GameObject.FindGameObjectsWithTag("Cams");

        // Holds only the first "Cams" object, while all_sounds holds all of them.
        all_sounds1 = GameObject.FindGameObjectWithTag("Cams");

        gameplay_music = GameObject.FindGameObjectsWithTag("gameplay_sound");
        
        // Each scene applies the "sound" preference: 0 enables the listeners, 1 disables them, and
        // any other value leaves them as they are. GetInt returns 0 for a missing key, so sound
        // starts on by default.
        if (Application.loadedLevelName == "Scene_1")
        {
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = true;
                }
            }

            if (PlayerPrefs.GetInt("sound") == 1)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = false;
                }
            }
            AdsManager.SharedObject().HideBanner();
        }

        // Scene_2 differs only in also toggling the gameplay music sources along with the
        // listeners.
        if (Application.loadedLevelName == "Scene_2")
        {
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = true;
                }
                foreach (GameObject i in gameplay_music) {
                    print("red");
                    i.GetComponent<AudioSource>().enabled = true;
                }
            }

            if (PlayerPrefs.GetInt("sound") == 1)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = false;
                }
                foreach (GameObject i in gameplay_music)
                {
                    print("red");
                    i.GetComponent<AudioSource>().enabled = false;
                }
            }
            AdsManager.SharedObject().HideBanner();
        }

        if (Application.loadedLevelName == "Scene_3")
        {
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = true;
                }
            }

            if (PlayerPrefs.GetInt("sound") == 1)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = false;
                }
            }
            AdsManager.SharedObject().HideBanner();
        }

        if (Application.loadedLevelName == "Scene_4")
        {
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = true;
                }
            }

            if (PlayerPrefs.GetInt("sound") == 1)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = false;
                }
            }
            AdsManager.SharedObject().HideBanner();
        }

        if (Application.loadedLevelName == "Scene_5")
        {
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = true;
                }
            }

            if (PlayerPrefs.GetInt("sound") == 1)
            {
                foreach (GameObject i in all_sounds)
                {
                    print("red");
                    i.GetComponent<AudioListener>().enabled = false;
                }
            }
            AdsManager.SharedObject().HideBanner();
        }
    }
	

    // Update is called once per frame
    void Update () {
        // show_pause_dia stays false only in Scene_2 (and in the first frame of the other scenes,
        // before the per-scene checks below set it). This branch pauses without hiding the
        // controls, joystick or radar.
        if (show_pause_dia == false)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // The assignment inside the condition flips show_dia and tests the new value: the
                // first Escape pauses, the next one resumes.
                if (show_dia = !show_dia) 
                {
                    Time.timeScale = 0;
                    Pause_dia.SetActive(show_dia);
                    show_ads();
                    foreach (GameObject i in all_sounds)
                    {
                        print("red");
                        i.GetComponent<AudioListener>().enabled = false;
                    }
                }
                else
                {
                    Time.timeScale = 1;
                    Pause_dia.SetActive(false);

                    AdsManager.SharedObject().HideBanner();

                    // After this check and the if/else below, the listeners end up enabled unless
                    // the preference is exactly 1.
                    if (PlayerPrefs.GetInt("sound") == 0)
                    {
                        foreach (GameObject i in all_sounds)
                        {
                            print("red");
                            i.GetComponent<AudioListener>().enabled = true;
                        }
                    }

                    if (PlayerPrefs.GetInt("sound") == 1)
                    {
                        foreach (GameObject i in all_sounds)
                        {
                            print("red");
                            i.GetComponent<AudioListener>().enabled = false;
                        }
                    }
                    else
                    {
                        foreach (GameObject i in all_sounds)
                        {
                            print("red");
                            i.GetComponent<AudioListener>().enabled = true;
                        }
                    }
                }
            }
        }
        else
        {
            if (show_pause_dia == true)
            {
                // While the map is open, Escape does not pause here; the map block further down
                // closes the map instead.
                if (map_closed == true) {

                    if (Input.GetKeyDown(KeyCode.Escape))
                    {
                        if (show_dia = !show_dia)
                        {
                            Time.timeScale = 0;
                            Pause_dia.SetActive(show_dia);
							play_pause_Game.hide_crosshair = true;
							play_pause_Game.hide_Radar = true;
							Radar_btn.SetActive(false);
							// When zoomed in, the infrared view is turned off and the player's
							// RadarSystem disabled along with the other hidden HUD parts.
							if (FPSInputController.check_zoom) {
								GunHanddle.check_infrared = false;
								player.GetComponent<RadarSystem> ().enabled = false;
							}
                            play_pause_Game.health_paused = true;
                            Gameplay_control.SetActive(false);
							zoomScope.SetActive(false);
                            joystick.SetActive(false);
                            show_ads();
                            foreach (GameObject i in all_sounds)
                            {
                                print("red");
                                i.GetComponent<AudioListener>().enabled = false;
                            }
                            if (Application.loadedLevelName == "Scene_2")
                            {
                                foreach (GameObject i in gameplay_music)
                                {
                                    print("red");
                                    i.GetComponent<AudioSource>().enabled = false;
                                }
                            }
                        }
                        else
                        {
                            Time.timeScale = 1;
                            Pause_dia.SetActive(false);

                            AdsManager.SharedObject().HideBanner();
							play_pause_Game.hide_crosshair = false;
                            play_pause_Game.health_paused = false;
                            play_pause_Game.hide_Radar = false;
							player.GetComponent<RadarSystem>().enabled = true;
                            Radar_btn.SetActive(true);
							
							// On resume, a zoom that was active at pause time restores infrared
							// and clears the zoom flag; the scope itself stays hidden either way.
							if (FPSInputController.check_zoom) {
								GunHanddle.check_infrared = true;
								FPSInputController.check_zoom = false;
							}
							Gameplay_control.SetActive(true);
							zoomScope.SetActive(false);
                            joystick.SetActive(true);
                            if (shot.activeInHierarchy)
                            {
                                shot.GetComponent<UnityEngine.UI.Text>().enabled = false;
                            }
							
							

                            if (PlayerPrefs.GetInt("sound") == 0)
                            {
                                foreach (GameObject i in all_sounds)
                                {
                                    print("red");
                                    i.GetComponent<AudioListener>().enabled = true;
                                }
                            }

                            if (PlayerPrefs.GetInt("sound") == 1)
                            {
                                foreach (GameObject i in all_sounds)
                                {
                                    print("red");
                                    i.GetComponent<AudioListener>().enabled = false;
                                }
                            }
                            else
                            {
                                foreach (GameObject i in all_sounds)
                                {
                                    print("red");
                                    i.GetComponent<AudioListener>().enabled = true;
                                }
                                if (Application.loadedLevelName == "Scene_2")
                                {
                                    foreach (GameObject i in gameplay_music)
                                    {
                                        print("red");
                                        i.GetComponent<AudioSource>().enabled = true;
                                    }
                                }
                            }
                        }

                        // Once the mission is failed (1) or complete (2), the pause dialog is
                        // hidden again, even though show_dia and timeScale were already toggled
                        // above.
                        if (Player_Health.check_mission_status == 1 || Player_Health.check_mission_status == 2)
                        {
                            Pause_dia.SetActive(false);
                        }

                    }
                }
            }
        }

        // Restores the main camera and controls and hides the shot and cash text. When
        // show_pause_dia is false, the same key press is also handled by the pause toggle above.
        if (map_closed == false) {

            if (Input.GetKeyDown(KeyCode.Escape))
            {
                mainCam.SetActive(true);
                mapCam.SetActive(false);
                Gameplay_control.SetActive(true);
				play_pause_Game.hide_crosshair = false;
                if (shot.activeInHierarchy)
                {
                   shot.GetComponent<UnityEngine.UI.Text>().enabled = false;
                }

                if (cash_amount.activeInHierarchy)
                {
                    cash_amount.GetComponent<UnityEngine.UI.Text>().enabled = false;
                }

				if (zoomScope.activeInHierarchy) {
					zoomScope.SetActive(true);
				} else {
					zoomScope.SetActive(false);
				}
                map_closed = true;
            }
        }

       

        // Runs every frame; mission_status resets a status of 1 to 0 after acting on it, so the
        // failure dialog is set up only once.
        mission_status();

        // Per-scene frame work: Scene_1 drives the jeep finale and Scene_4 the helicopter
        // sequence. Scene_2 never sets show_pause_dia, so it keeps the simple pause branch.
        if (Application.loadedLevelName == "Scene_1")
        {
            jeep_distroy_view();
            show_pause_dia = true;
        }
        if (Application.loadedLevelName == "Scene_2")
        {
        }

        if (Application.loadedLevelName == "Scene_3") {
            show_pause_dia = true;
        }

        if (Application.loadedLevelName == "Scene_4")
        {
            show_pause_dia = true;
            heli_coming();
        }

        if (Application.loadedLevelName == "Scene_5")
        {
            show_pause_dia = true;
        }
        print("jeep: "+Hit_Body_main.destroyed_jeep);
    }

    public void mission_status() {
        // Failure handling: time is frozen, the result dialog shown, and all controls, radar, zoom
        // and map hidden. Status 2 is not handled here.
        if (Player_Health.check_mission_status == 1)
        {
            Time.timeScale = 0f;
            mission_failed_dia.SetActive(true);
            Player_Health.check_mission_status = 0;
            Gameplay_control.SetActive(false);
            play_pause_Game.hide_crosshair = true;
            play_pause_Game.hide_Radar = true;
            GunHanddle.check_infrared = false;
            zoomScope.SetActive(false);
            Radar_btn.SetActive(false);
            mainCam.SetActive(true);
            mapCam.SetActive(false);
            joystick.SetActive(false);
            foreach (GameObject i in all_sounds)
            {
                print("red");
                i.GetComponent<AudioListener>().enabled = false;
            }
            if (Application.loadedLevelName == "Scene_2")
            {
                foreach (GameObject i in gameplay_music)
                {
                    print("red");
                    i.GetComponent<AudioSource>().enabled = false;
                }
            }
        }   
    }


    public void Score() {
        // The bar fill is 1 minus the progress fraction, so it drains toward 0 at the target; for
        // example, Scene_1 score 2 gives 1 - 0.55 = 0.45.
        if (Application.loadedLevelName == "Scene_1") {
          
            if (score == 1)
            {
                Game_score.text = "" + score + " / 4";
                Attack_on_Player.alert = false;
                score_bar.fillAmount = 1f - 0.25f;
            }
            if (score == 2)
            {
                Game_score.text = "" + score + " / 4";
                score_bar.fillAmount = 1f - 0.55f;
                Invoke("alert_voice", 0.5f);
            }
            if (score == 3)
            {
                Game_score.text = "" + score + " / 4";
                score_bar.fillAmount = 1f - 0.65f;
            }
            // Scene_1's last target starts the jeep phase. The fade is shown, infrared and radar
            // are hidden, the RPG is switched in after 2 s, and the mission message appears at 4 s
            // and is cleared at 13 s. These Invoke delays run on scaled time.
            if (score == 4)
            {
				Game_score.text = "" + score + " / 4";
				print("score" + score);
                Game_score.text = "" + score + " / 4";
				score_bar.fillAmount = 1f - 1f;
                fade_in.SetActive(true);
                fade_out.SetActive(true);
                infrared_img.SetActive(false);
                action_cam.SetActive(false);
                infrared_img.SetActive(false);
                play_pause_Game.hide_Radar = true;
                zoomSlider.SetActive(false);
                Radar_btn.SetActive(false);
                Invoke("RPG_active", 2f);
                Invoke("message_active", 4f);
                Invoke("message_deactive", 13f);

                // Enables the first jeep's collider once; check_jeep blocks a repeat if Score runs
                // again at 4.
                if (Jeeps[0] != null && check_jeep == 0)
                {
                    Jeeps[0].GetComponent<BoxCollider>().enabled = true;
                    check_jeep++;
                }
            }
			// Score 5 in Scene_1 adds 2500 to Total_points1, shows the new total on the cash label
			// with its animation restarted, and plays the completion voice after 6 s. The mission
			// status itself is set by jeep_distroy_view.
			if (score == 5) {
                cash_amount.GetComponent<UnityEngine.UI.Text>().enabled = true;
                cash_anim.enabled = true;
                cash_anim.Rebind();
                PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") + 2500);
                cash_amount.GetComponent<UnityEngine.UI.Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");
                Invoke("comp_voice", 6f);
				print ("yes");
			}
        }

        if (Application.loadedLevelName == "Scene_2")
        {

            if (score == 1)
            {

                Game_score.text = "" + score + " / 10";
                Attack_on_Player.alert = false;
                score_bar.fillAmount = 1 - 0.15f;


            }
            if (score == 2)
            {

                Game_score.text = "" + score + " / 10";
                score_bar.fillAmount = 1 - 0.25f;


            }
            if (score == 3)
            {

                Game_score.text = "" + score + " / 10";
                score_bar.fillAmount = 1 - 0.35f;


            }
            if (score == 4)
            {

                Game_score.text = "" + score + " / 10";
                
                print("score" + score);

                score_bar.fillAmount = 1 - 0.45f;
            }
            if (score == 5)
            {

                Game_score.text = "" + score + " / 10";
                score_bar.fillAmount = 1 - 0.55f;
                

            }
            if (score == 6)
            {

                Game_score.text = "" + score + " / 10";
                score_bar.fillAmount = 1 - 0.65f;


            }
            if (score == 7)
            {

                Game_score.text = "" + score + " / 10";
                score_bar.fillAmount = 1 - 0.75f;


            }
            if (score == 8)
            {

                Game_score.text = "" + score + " / 10";
                score_bar.fillAmount = 1 - 0.85f;


            }


            // Score 9 starts the helicopter phase while isfade is false. The check_fade value is
            // set to 1 and then tested, so the fade always starts on that path.
            if (score == 9)
            {
                
                Game_score.text = "" + score + " / 10";
                score_bar.fillAmount = 1 - 0.88f;

                if (isfade == false)
                {
                    Select_Spot_to_Shoot.check_fade = 1;
                    if (Select_Spot_to_Shoot.check_fade == 1)
                    {
                        fade_in.SetActive(true);
                        fade_out.SetActive(true);
                        infrared_img.SetActive(false);
                    }

                }
                zoomSlider.SetActive(false);
                Radar_btn.SetActive(false);
                play_pause_Game.hide_Radar = true;
                Invoke("RPG_active", 2f);
                Invoke("message_active", 4f);
                Invoke("message_deactive", 13f);
                check_heli++;

                // Right_count and Left_count choose which spot's helicopter appears; both can run.
                // Through the shared fadescreen counter, isfade turns true only after more than
                // 130 helper calls with a helicopter present.
                if (Select_Spot_to_Shoot.Right_count > 0)
                {
                    check_fading_level2();
                    Invoke("alert_voice", 5);
                    if (isfade == true)
                    {
                        fade_in.SetActive(false);
                        fade_out.SetActive(false);
                    }
                    
                    if(Heli[0] == null)
                    {
                    }
                }
                
                if (Select_Spot_to_Shoot.Left_count > 0)
                {
                    check_fading_level2_spot2();
                    Invoke("alert_voice", 5);
                    if (isfade == true)
                    {
                        fade_in.SetActive(false);
                        fade_out.SetActive(false);
                    }
                    if (Heli[1] == null)
                    {
                    }
                }

            }

            // Completion: 3500 is added to Total_points1, the status becomes 2 and level_2 is
            // saved as 2, the same pattern the other scenes use with their own amounts and keys.
            if (score == 10)
            {

                Game_score.text = "" + score + " / 10";
                score_bar.fillAmount = 1 - 1f;
                cash_amount.GetComponent<UnityEngine.UI.Text>().enabled = true;
                cash_anim.enabled = true;
                cash_anim.Rebind();
                PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") + 3500);
                cash_amount.GetComponent<UnityEngine.UI.Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");
                Player_Health.check_mission_status = 2;
                Invoke("comp_voice", 6f);
                PlayerPrefs.SetInt("level_2", 2);

            }
        }

        if (Application.loadedLevelName == "Scene_3")
        {

            // Steps of 0.07 per kill; for example, score 7 gives 1 - 0.49 = 0.51, and 14 reaches
            // 0.
            if (score == 1)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.07f;


            }
            if (score == 2)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.14f;


            }
            if (score == 3)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.21f;


            }
            if (score == 4)
            {

                Game_score.text = "" + score + " / 14";

                score_bar.fillAmount = 1 - 0.28f;
            }
            if (score == 5)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.35f;


            }
            if (score == 6)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.42f;


            }
            if (score == 7)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.49f;


            }
            if (score == 8)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.56f;


            }

            if (score == 9)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.63f;
            }
            if (score == 10)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.7f;
            }
            if (score == 11)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.77f;
            }
            if (score == 12)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.84f;
            }
            if (score == 13)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 0.91f;
            }
            if (score == 14)
            {

                Game_score.text = "" + score + " / 14";
                score_bar.fillAmount = 1 - 1f;
                cash_amount.GetComponent<UnityEngine.UI.Text>().enabled = true;
                cash_anim.enabled = true;
                cash_anim.Rebind();
                PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") + 5000);
                cash_amount.GetComponent<UnityEngine.UI.Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");
                Player_Health.check_mission_status = 2;
                Invoke("comp_voice", 6f);
                PlayerPrefs.SetInt("level_3", 3);


            }
        }

        if (Application.loadedLevelName == "Scene_4")
        {

            if (score == 1)
            {

                Game_score.text = "" + score + " / 8";
                score_bar.fillAmount = 1 - 0.1f;


            }
            if (score == 2)
            {

                Game_score.text = "" + score + " / 8";
                score_bar.fillAmount = 1 - 0.2f;


            }
            // Score 3 marks the helicopter phase. It queues the alert voice at 5 s and activates
            // the first three helicopters after 1 s, while heli_coming handles the frame-by-frame
            // part from Update.
            if (score == 3)
            {
                isHeli = true;
                Game_score.text = "" + score + " / 8";
                score_bar.fillAmount = 1 - 0.3f;
                Invoke("alert_voice", 5);
                Invoke("active_first_helis", 1f);


            }
            if (score == 4)
            {

                Game_score.text = "" + score + " / 8";

                score_bar.fillAmount = 1 - 0.4f;
            }
            if (score == 5)
            {

                Game_score.text = "" + score + " / 8";
                score_bar.fillAmount = 1 - 0.55f;


            }
            if (score == 6)
            {

                Game_score.text = "" + score + " / 8";
                score_bar.fillAmount = 1 - 0.65f;


            }
            if (score == 7)
            {

                Game_score.text = "" + score + " / 8";
                score_bar.fillAmount = 1 - 0.75f;


            }
            // Completion pays 8500, sets status 2 and saves level_4; the completion voice is
            // queued at 5 s rather than 6 s.
            if (score == 8)
            {

                Game_score.text = "" + score + " / 8";
                score_bar.fillAmount = 1 - 1f;
                cash_amount.GetComponent<UnityEngine.UI.Text>().enabled = true;
                cash_anim.enabled = true;
                cash_anim.Rebind();
                PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") + 8500);
                cash_amount.GetComponent<UnityEngine.UI.Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");
                Player_Health.check_mission_status = 2;
                Invoke("comp_voice", 5f);
                PlayerPrefs.SetInt("level_4", 4);


            }
        }

        if (Application.loadedLevelName == "Scene_5")
        {

            // Steps of 0.05, except scores 18 and 19, which use 0.88 and 0.93. This branch only
            // updates the label and bar; no cash or status change happens here.
            if (score == 1)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.05f;


            }
            if (score == 2)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.1f;


            }
            if (score == 3)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.15f;


            }
            if (score == 4)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.20f;
            }
            if (score == 5)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.25f;


            }
            if (score == 6)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.30f;


            }
            if (score == 7)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.35f;


            }
            if (score == 8)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.40f;


            }
            if (score == 9)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.45f;
            }
            if (score == 10)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.50f;
            }
            if (score == 11)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.55f;
            }
            if (score == 12)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.60f;
            }
            if (score == 13)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.65f;
            }
            if (score == 14)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.7f;
            }
            if (score == 15)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.75f;
            }
            if (score == 16)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.8f;
            }
            if (score == 17)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.85f;
            }
            if (score == 18)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.88f;
            }
            if (score == 19)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 0.93f;
            }
            if (score == 20)
            {

                Game_score.text = "" + score + " / 20";
                score_bar.fillAmount = 1 - 1f;

            }
        }
    }

    public void jeep_distroy_view() {

        // Called every frame in Scene_1. While score is 4, the fade from Score is hidden after
        // more than 100 frames.
        if (score == 4)
        {
            check_fade++;
            if (check_fade > 100)
            {
                fade_in.SetActive(false);
                fade_out.SetActive(false);
            }
        }

            // While score is 5, three frame counters run from the same start. The fade appears
            // after 40 frames, the camera swaps after 60 and the fade clears after 130; at 60 fps
            // that is about 0.7 s, 1 s and 2.2 s.
            if (score == 5)
            {
                pointer.SetActive(false);
            Game_score.text = "";
            fadescreen1++;
                if (fadescreen1 > 40)
                {
                    fade_in.SetActive(true);
                    fade_out.SetActive(true);
                }
                Gameplay_control.SetActive(false);
				zoomScope.SetActive(false);
                switch_cam++;
                if (switch_cam > 60)
                {
                    Cam1.SetActive(false);
                    Cam2.SetActive(true);

                    // isRPG is false only after RPG_active has switched to gun 6; this switches
                    // back to the selected gun once and rearms RPG_active.
                    if (isRPG == false)
                    {
						gunHanddle.SwitchGun(Gun_Selection.gun_num);
                        isRPG = true;
                    }
                }
                check_fade_at_comp++;
                if (check_fade_at_comp > 130)
                {
                    fade_in.SetActive(false);
                    fade_out.SetActive(false);
                }

                // Written every frame while score stays at 5, not just once.
                Player_Health.check_mission_status = 2;
                PlayerPrefs.SetInt("level_1", 1);
        }
    }

    public void Home_btn()
    {
        audiosource.enabled = true;
        audiosource.PlayOneShot(onclick_sound);
        // timeScale is reset before loading because a pause or failure may have left it at 0, and
        // that setting carries into the next scene.
        Time.timeScale = 1;
        Application.LoadLevel(6);
    }

    public void Restart_level()
    {
        audiosource.enabled = true;
        audiosource.PlayOneShot(onclick_sound);
        // Reloads the current build index.
        Application.LoadLevel(Application.loadedLevel);
        Pause_dia.SetActive(false);
        Time.timeScale = 1;
        if (Application.loadedLevelName == "Scene_2") {
            Radar_btn.SetActive(false);
        }
    }

    /// <summary>
    /// Button version of the Escape resume path. Setting show_dia to false keeps it in step, so the
    /// next Escape pauses instead of resuming.
    /// </summary>
    public void Resume_level()
    {
        AdsManager.SharedObject().HideBanner();
        audiosource.enabled = true;
        audiosource.PlayOneShot(onclick_sound);
        Time.timeScale = 1;
        Pause_dia.SetActive(false);
        show_dia = false;
        play_pause_Game.hide_crosshair = false;
        Gameplay_control.SetActive(true);
        play_pause_Game.health_paused = false;
        Radar_btn.SetActive(true);
        player.GetComponent<RadarSystem>().enabled = true;
        play_pause_Game.hide_Radar = false;
        joystick.SetActive(true);
        if (shot.activeInHierarchy)
        {
            shot.GetComponent<UnityEngine.UI.Text>().enabled = false;
        }

        if (PlayerPrefs.GetInt("sound") == 0)
        {
            foreach (GameObject i in all_sounds)
            {
                print("red");
                i.GetComponent<AudioListener>().enabled = true;
            }
        }

        // As in Update, the listeners end up enabled unless the preference is exactly 1; Scene_2
        // music comes back only in the else branch.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            foreach (GameObject i in all_sounds)
            {
                print("red");
                i.GetComponent<AudioListener>().enabled = false;
            }
        }
        else
        {
            foreach (GameObject i in all_sounds)
            {
                print("red");
                i.GetComponent<AudioListener>().enabled = true;
            }
            if (Application.loadedLevelName == "Scene_2")
            {
                foreach (GameObject i in gameplay_music)
                {
                    print("red");
                    i.GetComponent<AudioSource>().enabled = true;
                }
            }
        }
    }

    public void  Next_level() {
        audiosource.enabled = true;
        audiosource.PlayOneShot(onclick_sound);
        // Build indices 1 to 4 all load index 6. From any other index nothing loads, and timeScale
        // is left as it is.
        if(Application.loadedLevel == 1) {
            Application.LoadLevel(6);
            Time.timeScale = 1;
        }

        if (Application.loadedLevel == 2)
        {
            Application.LoadLevel(6);
            Time.timeScale = 1;
        }

        if (Application.loadedLevel == 3)
        {
            Application.LoadLevel(6);
            Time.timeScale = 1;
        }
        if (Application.loadedLevel == 4)
        {
            Application.LoadLevel(6);
            Time.timeScale = 1;
        }
    }

    public void which_bomb_planted() {
        if (Number_of_Enemies.check_bomb == 1)
        {
            bomb_planted[1].SetActive(true);
            Invoke("bomb1_btn_active", 5);
        }
        if (Number_of_Enemies.check_bomb == 2)
        {
            bomb_planted[0].SetActive(true);
            Invoke("bomb1_btn_active", 5);
        }
        if (Number_of_Enemies.check_bomb == 3)
        {
            bomb_planted[2].SetActive(true);
            Invoke("bomb1_btn_active", 5);
        }
        if (Number_of_Enemies.check_bomb == 4) {
            bomb_planted[3].SetActive(true);
            // The fourth bomb completes the mission. It adds 10000 to Total_points1, fades the
            // screen after 4 s and queues the completion voice after 5 s; the status is set to 2
            // both before and after the payout.
            Player_Health.check_mission_status = 2;
            Invoke("bomb1_btn_active", 5);
            Invoke("screen_fade", 4);
            cash_amount.GetComponent<UnityEngine.UI.Text>().enabled = true;
            cash_anim.enabled = true;
            cash_anim.Rebind();
            PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") + 10000);
            cash_amount.GetComponent<UnityEngine.UI.Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");
            Player_Health.check_mission_status = 2;
            Invoke("comp_voice", 5f);
        }
    }

    public void bomb_btn_active()
    {
        // Deactivates the button, whereas bomb1_btn_active, which which_bomb_planted invokes, only
        // sets its CanvasGroup alpha to 0 and leaves it active.
        bomb_btn.SetActive(false);
    }

    /// <summary>
    /// Toggles between the main camera and the map camera.
    /// </summary>
    public void show_RadarMap() {
        // Logged on every call.
        print("clicked");

        // Opening mirrors Update's Escape close in reverse: main camera off, map camera on,
        // controls and crosshair hidden.
        if (map_closed == true)
        {

            mainCam.SetActive(false);
            mapCam.SetActive(true);
            Gameplay_control.SetActive(false);
			play_pause_Game.hide_crosshair = true;
			zoomScope.SetActive(false);
            if (shot.activeInHierarchy)
            {
                shot.GetComponent<UnityEngine.UI.Text>().enabled = false;
            }

            if (cash_amount.activeInHierarchy)
            {
                cash_amount.GetComponent<UnityEngine.UI.Text>().enabled = false;
            }

            map_closed = false;
        }
        else
        {
            mainCam.SetActive(true);
            mapCam.SetActive(false);
            Gameplay_control.SetActive(true);
			play_pause_Game.hide_crosshair = false;
            if (shot.activeInHierarchy)
            {
                shot.GetComponent<UnityEngine.UI.Text>().enabled = false;
            }

            if (cash_amount.activeInHierarchy)
            {
                cash_amount.GetComponent<UnityEngine.UI.Text>().enabled = false;
            }

            if (zoomScope.activeInHierarchy) {
                zoomScope.SetActive(true);
            } else {
                zoomScope.SetActive(false);
            }
            map_closed = true;
        }
    }

	public void checkCamZoom(){
		// Forwards the zoom button to the FPSInputController on the player, which must have that
		// component.
		player.GetComponent<FPSInputController> ().zoombtnpress ();
	}

    public void bomb1_btn_active()
    {
        bomb_btn.GetComponent<CanvasGroup>().alpha = 0;
    }

    public void screen_fade() {
        fade_in.SetActive(true);
        fade_out.SetActive(true);

    }

    public void screen_fade_deactive()
    {
        fade_in.SetActive(false);
        fade_out.SetActive(false);

    }

    public void switch_player() {
        Cam1.SetActive(false);
        Cam2.SetActive(true);

    }

    /// <summary>
    /// Invoked from Score; the guard makes the switch to gun 6 happen once until jeep_distroy_view
    /// rearms it, but the pointer is shown on every call.
    /// </summary>
    public void RPG_active() {
        if (isRPG == true)
        {
			gunHanddle.SwitchGun(6);
            isRPG = false;
        }
        pointer.SetActive(true);
    }

    public void machine_gun_active() {
        if (isMachineGun == true)
        {
			// Uses the same gun index 6 as RPG_active but its own guard, so each can switch once.
			gunHanddle.SwitchGun(6);
			isMachineGun = false;
        }
    }

    public void heli_coming() {
        // Runs every frame while Scene_4's score is 3, so the player is pinned to player_position
        // and the Invokes are queued again each frame. The isMachineGun guard limits the gun
        // switch to once.
        if (score == 3)
        {
            fade_in.SetActive(true);
            fade_out.SetActive(true);
            player.GetComponent<CharacterController>().enabled = false;
            joystick.SetActive(false);
            chain_gun_muzzle = true;
            zoomSlider.SetActive(false);
            Radar_btn.SetActive(false);
            player.GetComponent<RadarSystem>().enabled = false;
            check_gunship++;
			player.transform.position = player_position;
            player.GetComponent<FPSController>().minimumY = 1;
            Invoke("machine_gun_active", 1.6f);
            Invoke("message_active", 4f);
            Invoke("message_deactive", 13f);
            // After more than 130 frames the fade objects are turned off again. Since this comes
            // after the SetActive(true) calls above, the fade ends up off in each later frame.
            check_fade++;
            if (check_fade > 130)
            {
                fade_in.SetActive(false);
                fade_out.SetActive(false);
            }
        }
    }

    public void  check_fading_level2()
    {
        // Activates the spot's helicopter and counts the call toward isfade; a destroyed
        // helicopter (null) adds nothing to the count.
        if (Heli[0] != null)
        {
            Heli[0].SetActive(true);
            fadescreen++;
            if (fadescreen > 130)
            {
                isfade = true;
            }
        }
    }

    public void check_fading_level2_spot2() {
        if (Heli[1] != null)
        {
            Heli[1].SetActive(true);
            fadescreen++;
            if (fadescreen > 130)
            {
                isfade = true;
            }
        }
    }

    public void message_active() {
        message_txt.SetActive(true);
        // Sets the shared message text per scene; in Scene_3 and Scene_5, Level_Manager.mytext is
        // left unchanged while message_txt is still shown.
        if (Application.loadedLevelName == "Scene_1")
        {
            Level_Manager.mytext = "Now you have to destroy humvee with RPG Go ahead . . . .";
        }

        if (Application.loadedLevelName == "Scene_2")
        {
            Level_Manager.mytext = "Now you have to destroy Heli with RPG Go ahead . . . .";
        }

        if (Application.loadedLevelName == "Scene_4")
        {
            Level_Manager.mytext = "Now you have to destroy Heli's with Machine Gun Go ahead . . . .";
        }
    }

    public void alert_voice() {

        // voice entries are used as 0 alert, 1 completion, 2 from alert_voice1 and 3 for the
        // briefing, so the array needs four clips.
        audiosource.PlayOneShot(voice[0]);
    }

    public void comp_voice()
    {
        audiosource.PlayOneShot(voice[1]);
    }

    public void alert_voice1()
    {

        audiosource.PlayOneShot(voice[2]);
    }
    public void message_deactive() {
        message_txt.SetActive(false);
        message_txt1.SetActive(false);
    }

    public void briefing_sound() {
        audiosource.PlayOneShot(voice[3]);
    }

    public void active_first_helis() {
        // Needs at least three entries in Heli, all still present.
        Heli[0].SetActive(true);
        Heli[1].SetActive(true);
        Heli[2].SetActive(true);
    }

    public void show_ads()
    {
        // Show a Heyzap interstitial ad.
        if (checkadd)
        {
            Heyzap.HZInterstitialAd.Show();
            checkadd = false;
        }

        // The banner is shown on every pause; the resume paths and the scene setup in Start hide
        // it again.
        AdsManager.SharedObject().ShowBanner();
       
    }

}
