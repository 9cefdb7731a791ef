/*
 * Runs the main menu. On start it shows a banner and applies the stored "sound" and "music"
 * preferences both to the tagged AudioSources and to the two toggle buttons' sprites. The sound
 * and music buttons change a private flag, the components, the sprite and the stored string
 * together, so later scenes read the new choice. Escape toggles a quit dialog. The first play
 * press in a run shows a splash and ads before loading scene 5; later presses load it directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_manager : MonoBehaviour {

    public GameObject splash_img;
    /// <summary>
    /// Holds just the first object found with tag "music", unlike the array kept for "all_sounds".
    /// </summary>
    private GameObject bg_music;
    private GameObject[] all_sounds;

    public GameObject all_btn;

    public Sprite soundOn_image;
    public Sprite soundOff_image;
    public Button Sound_btn_image;

    public Sprite musicOn_image;
    public Sprite musicOff_image;
    public Button Music_btn_image;

    public GameObject Quit_dia;
    public GameObject dia_btn;

    /// <summary>
    /// Start sets these only for a stored "soundOff" or "musicOff"; with a missing key they stay
    /// false, so the first press of a toggle turns that audio off.
    /// </summary>
    private bool sound_off = false;
    private bool music_off = false;

    private bool show_dia = false;

    // Use this for initialization
    void Start()
    {
        AdsManager.SharedObject().ShowBanner();

        bg_music = GameObject.FindGameObjectWithTag("music");
        all_sounds = GameObject.FindGameObjectsWithTag("all_sounds");

        if (PlayerPrefs.GetString("sound") == "soundOn")
        {
            foreach (GameObject go in all_sounds)
                go.GetComponent<AudioSource>().enabled = true;
            Sound_btn_image.image.sprite = soundOn_image;
        }

        if (PlayerPrefs.GetString("sound") == "soundOff")
        {
            foreach (GameObject go in all_sounds)
                go.GetComponent<AudioSource>().enabled = false;
            Sound_btn_image.image.sprite = soundOff_image;
            sound_off = true;
        }

        if (PlayerPrefs.GetString("music") == "musicOn")
        {
            bg_music.GetComponent<AudioSource>().enabled = true;
            Music_btn_image.image.sprite = musicOn_image;
        }

        if (PlayerPrefs.GetString("music") == "musicOff")
        {
            bg_music.GetComponent<AudioSource>().enabled = false;
            Music_btn_image.image.sprite = musicOff_image;
            music_off = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The assignment flips show_dia and tests the new value: one Escape opens the dialog
            // and hides the buttons, the next closes it.
            if (show_dia = !show_dia)
            {
                Quit_dia.SetActive(true);
                all_btn.SetActive(false);
                // The dialog button's sound follows the stored preference each time the dialog
                // opens.
                sound_on_off_setting();
            }

            else
            {
                Quit_dia.SetActive(false);
                all_btn.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Static, so it lasts across scene loads for the whole run: starting at 1, the first play
    /// press takes the splash and ad path and raises it to 2, and every later press loads scene 5
    /// at once.
    /// </summary>
    static int checkAdd = 1;
    public void play_btn()
    {
        if (checkAdd  == 1)
        {
            all_btn.SetActive(false);
            splash_img.SetActive(true);
            AdsManager.SharedObject().ShowBanner();
            // The interstitial is requested at 4 s and scene 5 loads at 8 s, both through this
            // component's Invoke.
            Invoke("show_adds", 4f);
            Invoke("load_level1", 8f);

            checkAdd += 1;
        }
        else
        {
            Application.LoadLevel(5);
        }
    }

    public void sound_btn()
    {
        if (sound_off)
        {
            foreach (GameObject go in all_sounds)
                go.GetComponent<AudioSource>().enabled = true;

            // Stored as the same strings that Start here and in Level_manager compare against.
            PlayerPrefs.SetString("sound", "soundOn");
            Sound_btn_image.image.sprite = soundOn_image;
            sound_off = false;
        }

        else
        {
            foreach (GameObject go in all_sounds)
                go.GetComponent<AudioSource>().enabled = false;

            PlayerPrefs.SetString("sound", "soundOff");
            Sound_btn_image.image.sprite = soundOff_image;
            sound_off = true;
        }
    }

    public void music_btn()
    {
        if (music_off)
        {
            bg_music.GetComponent<AudioSource>().enabled = true;

            PlayerPrefs.SetString("music", "musicOn");
            Music_btn_image.image.sprite = musicOn_image;
            music_off = false;
        }

        else
        {
            bg_music.GetComponent<AudioSource>().enabled = false;

            PlayerPrefs.SetString("music", "musicOff");
            Music_btn_image.image.sprite = musicOff_image;
            music_off = true;
        }
    }

    public void share_btn()
    {
    }

    public void more_btn()
    {
        Application.OpenURL("https://play.google.com/store/search?q=drasadex&c=apps");
    }

    public void Exit_yes()
    { 
        Application.Quit();
    }


    public void Exit_No()
    {
        Quit_dia.SetActive(false);
        all_btn.SetActive(true);
        // Without this reset, the next Escape would flip show_dia to false and leave the dialog
        // closed.
        show_dia = false;
    }

    void load_level1()
    {
        Application.LoadLevel(5);
    }

    void show_adds()
    { 
        AdsManager.SharedObject().ShowAdmobInterstitial();
    }

    public void sound_on_off_setting()
    {
        // If the stored value is neither string, dia_btn's AudioSource is left unchanged.
        if (PlayerPrefs.GetString("sound") == "soundOn")
            dia_btn.GetComponent<AudioSource>().enabled = true;

        if (PlayerPrefs.GetString("sound") == "soundOff")
            dia_btn.GetComponent<AudioSource>().enabled = false;
    }
}
