/*
 * Drives a four-mission selection screen. A main camera with four level buttons gives way to a
 * level camera showing one helicopter, a mission number, a description and either a play or a lock
 * button. Entering and leaving are timed sequences built from Invoke calls that step the Animator
 * integer "level_id" through 0, then 1–4 on entry or 5–8 on return, while level_num records which
 * mission is open. Start applies the stored sound and music preferences. The return sequence ends
 * by reloading the current scene, which rebuilds this component with level_num back at 0.
 */
using UnityEngine;

public class Level_manager : MonoBehaviour {

    public GameObject mainCam;
    public GameObject LevelCam;

    public GameObject[] levelbtn;
    public GameObject back_btn;

    public GameObject[] Helis;
    public Animator animator;

    public AudioClip woosh_sound;

    public GameObject[] heli_sound;

    public GameObject level_desc_panel;
    public GameObject auto_text;

    public GameObject level_text;
    public GameObject[] level_number;

    public GameObject play_btn;
    public GameObject lock_btn;

    private AudioSource audio_source;

    private GameObject[] bg_music;
    
    private GameObject[] all_sounds;
    
    /// <summary>
    /// Reads and writes the static mytext on Level_Manager, so the mission description set by the
    /// Goto_default_then methods is kept in a static rather than on this instance.
    /// </summary>
    public static string mytext { get { return Level_Manager.mytext; } set { Level_Manager.mytext = value; } }

    /// <summary>
    /// 0 means the default view with no mission open; 1 to 4 name the open mission and also give
    /// the scene index Play_btn loads.
    /// </summary>
    private int level_num = 0;


    void Start()
    {
        // Time.timeScale is global and survives scene loads, so this undoes any slowed or stopped
        // time set before arriving here.
        Time.timeScale = 1f;

        animator = GetComponent<Animator>();
        audio_source = GetComponent<AudioSource>();

        bg_music = GameObject.FindGameObjectsWithTag("music");
        all_sounds = GameObject.FindGameObjectsWithTag("all_sounds");

        // Only the exact strings "soundOn" and "soundOff" act; any other stored value, including a
        // missing key, leaves the tagged AudioSources as the scene set them.
        if (PlayerPrefs.GetString("sound") == "soundOn")
        {
            foreach (GameObject go in all_sounds)
            {
                go.GetComponent<AudioSource>().enabled = true;

                // These four assignments run once per tagged object, so with no object tagged
                // "all_sounds" the helicopter sounds keep their scene state; heli_sound needs at
                // least four entries.
                heli_sound[0].GetComponent<AudioSource>().enabled = true;
                heli_sound[1].GetComponent<AudioSource>().enabled = true;
                heli_sound[2].GetComponent<AudioSource>().enabled = true;
                heli_sound[3].GetComponent<AudioSource>().enabled = true;
            }
        }

        if (PlayerPrefs.GetString("sound") == "soundOff")
        {
            foreach (GameObject go in all_sounds)
            {
                go.GetComponent<AudioSource>().enabled = false;

                heli_sound[0].GetComponent<AudioSource>().enabled = false;
                heli_sound[1].GetComponent<AudioSource>().enabled = false;
                heli_sound[2].GetComponent<AudioSource>().enabled = false;
                heli_sound[3].GetComponent<AudioSource>().enabled = false;
            }
        }

        if (PlayerPrefs.GetString("music") == "musicOn")
        {
            foreach (GameObject go in bg_music)
                go.GetComponent<AudioSource>().enabled = true;
        }

        if (PlayerPrefs.GetString("music") == "musicOff")
        {
            foreach (GameObject go in bg_music)
                go.GetComponent<AudioSource>().enabled = false;
        }

        AdsManager.SharedObject().ShowBanner();
    }


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape inside a mission view plays the return sequence; from the default view
            // (level_num 0) it loads scene index 0 instead.
            if (level_num == 1 || level_num == 2 || level_num == 3 || level_num==4)
            {
                Goto_default_state();
            }
            else
            {
                Application.LoadLevel(0);
            }
        }
    }








    /*------------------ LEVEL SELECTION SETTINGS ---------------*/


    public void select_1st_Level()
    {
        // Swaps to the level camera and hides all four level buttons and the heading before
        // showing mission 1's number and helicopter; mission 1 has no lock check, so play is
        // always offered.
        mainCam.SetActive(false);
        LevelCam.SetActive(true);

        levelbtn[0].SetActive(false);
        levelbtn[1].SetActive(false);
        levelbtn[2].SetActive(false);
        levelbtn[3].SetActive(false);
        level_text.SetActive(false);

        level_number[0].SetActive(true);
        level_number[1].SetActive(false);
        level_number[2].SetActive(false);
        level_number[3].SetActive(false);
        
        Helis[0].SetActive(true);
        // level_id 1–4 selects the entry for the four missions; the matching return values 5–8 are
        // set by the back_from methods.
        animator.GetComponent<Animator>().SetInteger("level_id", 1);

        play_btn.SetActive(true);
        lock_btn.SetActive(false);
    }


    public void select_2nd_Level()
    {
        mainCam.SetActive(false);
        LevelCam.SetActive(true);

        levelbtn[0].SetActive(false);
        levelbtn[1].SetActive(false);
        levelbtn[2].SetActive(false);
        levelbtn[3].SetActive(false);
        level_text.SetActive(false);

        level_number[0].SetActive(false);
        level_number[1].SetActive(true);
        level_number[2].SetActive(false);
        level_number[3].SetActive(false);
        
        Helis[1].SetActive(true);
        animator.GetComponent<Animator>().SetInteger("level_id", 2);

        // Mission 2 unlocks once Mission_Accomplished reaches 1, mission 3 at 2 and mission 4 at 3.
        if (PlayerPrefs.GetInt("Mission_Accomplished") >= 1)
        {
            play_btn.SetActive(true);
            lock_btn.SetActive(false);
        }
        else
        {
            play_btn.SetActive(false);
            lock_btn.SetActive(true);
        }
    }

    public void select_3rd_Level()
    {
        mainCam.SetActive(false);
        LevelCam.SetActive(true);

        levelbtn[0].SetActive(false);
        levelbtn[1].SetActive(false);
        levelbtn[2].SetActive(false);
        levelbtn[3].SetActive(false);
        level_text.SetActive(false);

        level_number[0].SetActive(false);
        level_number[1].SetActive(false);
        level_number[2].SetActive(true);
        level_number[3].SetActive(false);
        
        Helis[2].SetActive(true);
        animator.GetComponent<Animator>().SetInteger("level_id", 3);

        // Example: with Mission_Accomplished at 2, missions 2 and 3 show the play button while
        // mission 4 shows the lock; PlayerPrefs.GetInt returns 0 for a missing key, so with
        // nothing stored only mission 1 is playable.
        if (PlayerPrefs.GetInt("Mission_Accomplished") >= 2)
        {
            play_btn.SetActive(true);
            lock_btn.SetActive(false);
        }
        else
        {
            play_btn.SetActive(false);
            lock_btn.SetActive(true);
        }
    }

    public void select_4th_Level()
    {
        mainCam.SetActive(false);
        LevelCam.SetActive(true);

        levelbtn[0].SetActive(false);
        levelbtn[1].SetActive(false);
        levelbtn[2].SetActive(false);
        levelbtn[3].SetActive(false);
        level_text.SetActive(false);
        
        level_number[0].SetActive(false);
        level_number[1].SetActive(false);
        level_number[2].SetActive(false);
        level_number[3].SetActive(true);
        
        Helis[3].SetActive(true);
        animator.GetComponent<Animator>().SetInteger("level_id", 4);

        if (PlayerPrefs.GetInt("Mission_Accomplished") >= 3)
        {
            play_btn.SetActive(true);
            lock_btn.SetActive(false);
        }
        else
        {
            play_btn.SetActive(false);
            lock_btn.SetActive(true);
        }
    }


    /*------- BACK BUTTON SETTINGS ------*/


    public void back_from_level1()
    {
        // Sets 5 for the return from mission 1, with 6, 7 and 8 for missions 2 to 4;
        // Goto_default_state schedules these 0.01 s after setting level_id to 0, so the value
        // passes through 0 first.
        animator.GetComponent<Animator>().SetInteger("level_id", 5);
    }

    public void back_from_level2()
    {
        animator.GetComponent<Animator>().SetInteger("level_id", 6);
    }
    
    public void back_from_level3()
    {
        animator.GetComponent<Animator>().SetInteger("level_id", 7);
    }

    public void back_from_level4()
    {
        animator.GetComponent<Animator>().SetInteger("level_id", 8);
        // Writes "8:" to the Unity log each time mission 4's return runs.
        print("8:");
    }






    /*--------------  DATA TRANSPORT BETWEEN LEVELS -------------*/


    public void Goto_default_then_level1()
    {
        
        // Entry follows the same order: level_id goes to 0, then 0.01 s later select_1st_Level
        // sets it to 1 and switches cameras; the description panel appears after 1 s here and for
        // mission 2, after 2 s for missions 3 and 4.
        animator.GetComponent<Animator>().SetInteger("level_id", 0);
        Invoke("select_1st_Level", 0.01f);

        back_btn.SetActive(true);
        // Set at once rather than in the delayed select, so Escape or Play pressed within the 0.01
        // s already act on mission 1.
        level_num = 1;

        Invoke("desc_text_enable", 1f);

        // The mission text is stored through the static mytext before the description panel is
        // enabled one second later.
        mytext = "Kill 10 terrorists from your heli occupying the building right in the middle of the city.";
    }


    public void Goto_default_then_level2()
    {
        
        animator.GetComponent<Animator>().SetInteger("level_id", 0);
        Invoke("select_2nd_Level", 0.01f);

        back_btn.SetActive(true);
        level_num = 2;

        Invoke("desc_text_enable", 1f);

        mytext = "Eradicate 14 enemies gaurding their temporary base inside the city. They are using watch towers for that purpose.";
    }
    
    
    public void Goto_default_then_level3()
    {
        
        animator.GetComponent<Animator>().SetInteger("level_id", 0);
        Invoke("select_3rd_Level", 0.01f);

        back_btn.SetActive(true);
        level_num = 3;

        Invoke("desc_text_enable", 2f);

        mytext = "Establish a safe zone in the enemy base by defeating all the enemy strengths including their Humvee.";
    }

    public void Goto_default_then_level4()
    {
        
        animator.GetComponent<Animator>().SetInteger("level_id", 0);
        Invoke("select_4th_Level", 0.01f);

        back_btn.SetActive(true);
        level_num = 4;

        Invoke("desc_text_enable", 2f);

        mytext = "Their are a number of enemies you will encounter in this level, be careful they will utilize all their powers.";
    }





    /*-------- GO BACK TO DEFAULT STATE ---------*/


    public void Goto_default_state()
    {
        // Trace for mission 2: at 0 s level_id becomes 0, the woosh plays and the back button
        // hides; at 0.01 s back_from_level2 sets 6; at 0.2 s the description panel hides; at 1.9 s
        // the main view returns; at 2 s the level camera turns off and the scene reloads.
        animator.GetComponent<Animator>().SetInteger("level_id", 0);
        audio_source.PlayOneShot(woosh_sound);

        // The four branches differ only in which back_from method they schedule; with level_num 0
        // none runs, leaving only the woosh and set_true_Objects.
        if (level_num == 1)
        {
            Invoke("back_from_level1", 0.01f);
            Invoke("disable_levelcam", 2f);
            Invoke("refresh_levelSelection", 2f);
            back_btn.SetActive(false);

            Invoke("desc_text_disable", 0.2f);
        }

        if (level_num == 2)
        {
            Invoke("back_from_level2", 0.01f);
            Invoke("disable_levelcam", 2f);
            Invoke("refresh_levelSelection", 2f);
            back_btn.SetActive(false);

            Invoke("desc_text_disable", 0.2f);
        }

        if (level_num == 3)
        {
            Invoke("back_from_level3", 0.01f);
            Invoke("disable_levelcam", 2f);
            Invoke("refresh_levelSelection", 2f);
            back_btn.SetActive(false);

            Invoke("desc_text_disable", 0.2f);
        }

        if (level_num == 4)
        {
            Invoke("back_from_level4", 0.01f);
            Invoke("disable_levelcam", 2f);
            Invoke("refresh_levelSelection", 2f);
            back_btn.SetActive(false);

            Invoke("desc_text_disable", 0.2f);
        }



        // Runs at 1.9 s, before disable_levelcam and the reload at 2 s, so the main camera is on
        // again before the level camera is turned off.
        Invoke("set_true_Objects", 1.9f);
    }






    public void Play_btn()
    {
       // Scene indices 1–4 match the mission numbers and level_num 0 loads nothing; this method
       // does not itself check Mission_Accomplished, and the lock rests on the play button being
       // hidden.
       if(level_num == 1)
        {
            Application.LoadLevel(1);
        }

        if(level_num == 2)
        {
            Application.LoadLevel(2);
        }
        
        if(level_num == 3)
        {
            Application.LoadLevel(3);
        }

        if (level_num == 4)
        {
            Application.LoadLevel(4);
        }
    }








    public void disable_levelcam()
    {
        // Turns off every helicopter and mission number, whichever mission was open, so each array
        // needs four entries.
        LevelCam.SetActive(false);

        Helis[0].SetActive(false);
        Helis[1].SetActive(false);
        Helis[2].SetActive(false);
        Helis[3].SetActive(false);

        level_number[0].SetActive(false);
        level_number[1].SetActive(false);
        level_number[2].SetActive(false);
        level_number[3].SetActive(false);
        
    }


    public void set_true_Objects()
    {
        
        mainCam.SetActive(true);

        levelbtn[0].SetActive(true);
        levelbtn[1].SetActive(true);
        levelbtn[2].SetActive(true);
        levelbtn[3].SetActive(true);

        level_text.SetActive(true);
    }

    public void desc_text_enable()
    {
        level_desc_panel.SetActive(true);
        auto_text.SetActive(true);
    }

    public void desc_text_disable()
    {
        level_desc_panel.SetActive(false);
        auto_text.SetActive(false);
    }

    public void refresh_levelSelection()
    {
        // Reloads the current scene by index; the new instance starts with level_num 0 and runs
        // Start again, which ends the return sequence.
        Application.LoadLevel(Application.loadedLevel);
    }


    public void level1_btn()
    { 
        // These four load mission scenes 1–4 directly, with no selection view and no lock check.
        Application.LoadLevel(1);
    }

    public void level2_btn()
    { 
        Application.LoadLevel(2);
    }

    public void level3_btn()
    { 
        Application.LoadLevel(3);
    }

    public void level4_btn()
    { 
        Application.LoadLevel(4);
    }


}
