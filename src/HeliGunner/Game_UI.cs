/*
 * Drives the in-level UI: pause and resume, the mission-complete and mission-failed dialogs, ad
 * banner and interstitial calls through AdsManager, and sound and music switches read from
 * PlayerPrefs. Other code signals the outcome through the static mission_status, which Update
 * polls each frame via show_missionStatus_dia; Check_health_of_Player also sets it to 2 when the
 * health bar empties. Opening any dialog sets Time.timeScale to 0, hides GamePlay and mutes world
 * audio, while resuming or leaving the level sets it back to 1.
 */
namespace HeliGunner;
using UnityEngine;
using UnityEngine.UI;

public class Game_UI : MonoBehaviour
{

    public GameObject mission_comp_dia;

    public GameObject mission_fail_dia;

    public GameObject pause_dia;

    /// <summary>
    /// Static, so it outlives scene loads; Start clears it to 0, and 1 and 2 pick the complete and
    /// failed dialogs.
    /// </summary>
    public static int mission_status;

    public GameObject player;

    public Image health_bar;

    public static bool check_pause;

    private GameObject cam;

    public GameObject GamePlay;

    private bool check_Gameplay_UI;

    private int check_delay;

    /// <summary>
    /// Update sets this true while check_Gameplay_UI is set, and false when check_pause is false
    /// and no dialog is up.
    /// </summary>
    public static bool Check_UI = false;

    public GameObject zoomScope;

    public GameObject[] dia_btn;
    private GameObject bg_music;
    private GameObject[] cam_sounds;
    private GameObject[] all_sounds;

    /// <summary>
    /// Tracks whether the pause dialog is open, so Escape can toggle it; Pause_btn and Resume_btn
    /// keep it in step.
    /// </summary>
    bool show_dia;

    /// <summary>
    /// Limits the interstitial to one showing per scene load, shared by the complete and failed
    /// paths.
    /// </summary>
    bool checkAdd = true;


    // Use this for initialization
    void Start()
    {
        // Time.timeScale is global and survives scene loads, so it is reset here; a level left
        // while paused would otherwise open frozen.
        Time.timeScale = 1;
        mission_status = 0;
        check_pause = false;
        Check_UI = false;

        // These lookups must run before the two setting calls below, which loop over these arrays
        // and use bg_music.
        bg_music = GameObject.FindGameObjectWithTag("music");
        cam_sounds = GameObject.FindGameObjectsWithTag("MainCamera");
        all_sounds = GameObject.FindGameObjectsWithTag("all_sounds");

        sound_on_off_setting();
        music_on_off_setting();

        AdsManager.SharedObject().HideBanner();




    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            
            // The assignment flips show_dia and then tests its new value, so the first Escape
            // pauses and the next one resumes.
            if (show_dia = !show_dia)
            {
                AdsManager.SharedObject().ShowBanner();
                AdsManager.SharedObject().ShowUnityADS();
                show_Pause_dia();
            }
            else
            {
                AdsManager.SharedObject().HideBanner();
                Time.timeScale = 1;
                pause_dia.SetActive(false);
                check_Gameplay_UI = false;
                GamePlay.SetActive(true);
                music_on_off_setting();
                sound_on_off_setting();
            }

            // If a mission dialog is already up, Escape still toggles state but the pause dialog
            // is hidden again.
            if (mission_comp_dia.activeInHierarchy || mission_fail_dia.activeInHierarchy)
            {
                pause_dia.SetActive(false);
            }
        }

        show_missionStatus_dia();


        if (!check_pause)
        {
            Check_UI = false;
        }

        if (check_Gameplay_UI)
        {
            Check_UI = true;
        }

        Check_health_of_Player();
    }

    void show_missionStatus_dia()
    {
        if (mission_status == 1)
        {
            // Counts frames, not seconds, so the delay keeps running even after timeScale is 0;
            // the banner call repeats on every one of those frames.
            check_delay++;
            AdsManager.SharedObject().ShowBanner();

            if (checkAdd)
            {
                Heyzap.HZInterstitialAd.Show();
                checkAdd = false;

            }


            // Example: the dialog appears on the 71st frame after mission_status becomes 1, and
            // the block then repeats each frame.
            if (check_delay > 70)
            {
                mission_comp_dia.SetActive(true);
                check_Gameplay_UI = true;
                Time.timeScale = 0;
                GamePlay.SetActive(false);

                if (PlayerPrefs.GetString("sound") == "soundOn")
                {
                    dia_btn[0].GetComponent<AudioSource>().enabled = true;
                    dia_btn[1].GetComponent<AudioSource>().enabled = true;
                    dia_btn[2].GetComponent<AudioSource>().enabled = true;
                }


                // Because the else pairs only with this test, buttons are silent only for
                // "soundOff"; any other value, including an unset key, enables them.
                if (PlayerPrefs.GetString("sound") == "soundOff")
                {
                    dia_btn[0].GetComponent<AudioSource>().enabled = false;
                    dia_btn[1].GetComponent<AudioSource>().enabled = false;
                    dia_btn[2].GetComponent<AudioSource>().enabled = false;
                }
                else
                {
                    dia_btn[0].GetComponent<AudioSource>().enabled = true;
                    dia_btn[1].GetComponent<AudioSource>().enabled = true;
                    dia_btn[2].GetComponent<AudioSource>().enabled = true;
                }

                bg_music.GetComponent<AudioSource>().enabled = false;

                foreach (GameObject sound in cam_sounds)
                {
                    sound.GetComponent<AudioSource>().enabled = false;
                }

                foreach (GameObject sound in all_sounds)
                {
                    sound.GetComponent<AudioSource>().enabled = false;
                }
            }
        }

        if (mission_status == 2)
        {

            mission_fail_dia.SetActive(true);
            check_Gameplay_UI = true;
            AdsManager.SharedObject().ShowBanner();

            if (checkAdd)
            {
                Heyzap.HZInterstitialAd.Show();
                checkAdd = false;

            }

            // Unlike completion, failure shows its dialog at once, with no frame delay.
            Time.timeScale = 0;

            if (PlayerPrefs.GetString("sound") == "soundOn")
            {
                dia_btn[0].GetComponent<AudioSource>().enabled = true;
                dia_btn[1].GetComponent<AudioSource>().enabled = true;
                dia_btn[2].GetComponent<AudioSource>().enabled = true;
            }


            if (PlayerPrefs.GetString("sound") == "soundOff")
            {
                dia_btn[0].GetComponent<AudioSource>().enabled = false;
                dia_btn[1].GetComponent<AudioSource>().enabled = false;
                dia_btn[2].GetComponent<AudioSource>().enabled = false;
            }
            else
            {
                dia_btn[0].GetComponent<AudioSource>().enabled = true;
                dia_btn[1].GetComponent<AudioSource>().enabled = true;
                dia_btn[2].GetComponent<AudioSource>().enabled = true;

            }

            bg_music.GetComponent<AudioSource>().enabled = false;

            foreach (GameObject sound in cam_sounds)
            {
                sound.GetComponent<AudioSource>().enabled = false;
            }

            foreach (GameObject sound in all_sounds)
            {
                sound.GetComponent<AudioSource>().enabled = false;
            }
        }
    }

    public void show_Pause_dia()
    {
        Time.timeScale = 0;

        pause_dia.SetActive(true);
        check_Gameplay_UI = true;
        GamePlay.SetActive(false);

        if (PlayerPrefs.GetString("sound") == "soundOn")
        {
            dia_btn[0].GetComponent<AudioSource>().enabled = true;
            dia_btn[1].GetComponent<AudioSource>().enabled = true;
            dia_btn[2].GetComponent<AudioSource>().enabled = true;
        }


        if (PlayerPrefs.GetString("sound") == "soundOff")
        {
            dia_btn[0].GetComponent<AudioSource>().enabled = false;
            dia_btn[1].GetComponent<AudioSource>().enabled = false;
            dia_btn[2].GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            dia_btn[0].GetComponent<AudioSource>().enabled = true;
            dia_btn[1].GetComponent<AudioSource>().enabled = true;
            dia_btn[2].GetComponent<AudioSource>().enabled = true;
        }

        bg_music.GetComponent<AudioSource>().enabled = false;

        foreach (GameObject sound in cam_sounds)
        {
            sound.GetComponent<AudioSource>().enabled = false;
        }

        foreach (GameObject sound in all_sounds)
        {
            sound.GetComponent<AudioSource>().enabled = false;
        }
    }

    public void Check_health_of_Player()
    {
        // The test is exact; it fires because Image clamps fillAmount at 0, so any health at or
        // below zero reads as 0.
        if (health_bar.fillAmount == 0f)//Mission Fail Scenario
        {
            mission_status = 2;//mission Fail//
            GamePlay.SetActive(false);//Disable the UI when mission fails//
        }
    }

    public void Pause_btn()
    {
        AdsManager.SharedObject().ShowBanner();
        AdsManager.SharedObject().ShowUnityADS();
        show_Pause_dia();
        // Set so the next Escape resumes instead of opening the pause dialog again.
        show_dia = true;
    }

    public void Resume_btn()
    {
        show_dia = false;
        AdsManager.SharedObject().HideBanner();
        Time.timeScale = 1;
        pause_dia.SetActive(false);
        check_Gameplay_UI = false;
        GamePlay.SetActive(true);
        music_on_off_setting();
        sound_on_off_setting();
    }

    public void Restart_btn()
    {
        Time.timeScale = 1;
        // Resets the static player health to 1 as well, since static values are not reset by
        // reloading the scene.
        Application.LoadLevel(Application.loadedLevel);
        Attack_on_Player.check_health1 = 1f;
        if (zoomScope.activeInHierarchy)
        {
            zoomScope.SetActive(false);
        }
    }

    public void Home_btn()
    {
        Time.timeScale = 1;
        // Home and Next both load build index 5.
        Application.LoadLevel(5);//mainmenu
        Attack_on_Player.check_health1 = 1f;
    }

    public void Next_btn()
    {
        Time.timeScale = 1;
        Application.LoadLevel(5);
        Attack_on_Player.check_health1 = 1f;
        print("time: " + Time.timeScale);
    }


  /////////sound setting////////////

    public void sound_on_off_setting()
    {

         // Net effect of the two tests: everything is muted only when the stored value is
         // "soundOff", and enabled for any other value.
         if (PlayerPrefs.GetString("sound") == "soundOn")
        {
            dia_btn[0].GetComponent<AudioSource>().enabled = true;
            dia_btn[1].GetComponent<AudioSource>().enabled = true;
            dia_btn[2].GetComponent<AudioSource>().enabled = true;

            foreach (GameObject sound in cam_sounds)
            {
                sound.GetComponent<AudioSource>().enabled = true;
            }

            foreach (GameObject sound in all_sounds)
            {
                sound.GetComponent<AudioSource>().enabled = true;
            }
        }

         if (PlayerPrefs.GetString("sound") == "soundOff")
         {
             dia_btn[0].GetComponent<AudioSource>().enabled = false;
             dia_btn[1].GetComponent<AudioSource>().enabled = false;
             dia_btn[2].GetComponent<AudioSource>().enabled = false;

             foreach (GameObject sound in cam_sounds)
             {
                 sound.GetComponent<AudioSource>().enabled = false;
             }

             foreach (GameObject sound in all_sounds)
             {
                 sound.GetComponent<AudioSource>().enabled = false;
             }
         }
         else
         {
             dia_btn[0].GetComponent<AudioSource>().enabled = true;
             dia_btn[1].GetComponent<AudioSource>().enabled = true;
             dia_btn[2].GetComponent<AudioSource>().enabled = true;

             foreach (GameObject sound in cam_sounds)
             {
                 sound.GetComponent<AudioSource>().enabled = true;
             }

             foreach (GameObject sound in all_sounds)
             {
                 sound.GetComponent<AudioSource>().enabled = true;
             }
         }
    }





    public void music_on_off_setting()
    {
        if (PlayerPrefs.GetString("music") == "musicOn")
        {
            bg_music.GetComponent<AudioSource>().enabled = true;
        }

        // As with sound, music is switched off only for "musicOff"; an unset key leaves it on.
        if (PlayerPrefs.GetString("music") == "musicOff")
        {
            bg_music.GetComponent<AudioSource>().enabled = false;
        }

        
        else
        {
            bg_music.GetComponent<AudioSource>().enabled = true;
        }
    }
}
