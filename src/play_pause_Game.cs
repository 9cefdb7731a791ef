/*
 * Pauses and resumes play from UI calls and keeps the state in static flags shared with other
 * scripts, and Player_Health also sets two of them. DoPause toggles by Time.timeScale. pauseGame
 * mutes the tagged cameras' listeners and the Scene_2 music, freezes time, shows the dialog, hides
 * the play UI and requests ads. playGame undoes this, but keeps sound off when the sound pref is
 * 1. Start must run first: it clears the flags and finds the objects both paths use.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;

	public class play_pause_Game : MonoBehaviour
{
	
	public GameObject dialog;
	public GameObject Radar_btn;
	public GameObject ZoomScope;
	
	public GameObject player;
	
	
	public static bool hide_crosshair;
	
	public static bool health_paused;
	
	
	public static bool shake_cam;
	public static bool blood_effect;
	public  static bool hand_scratches;
	
	public static bool hide_Radar;
	public AudioClip onclick_sound;
	
	AudioSource audiosource;
	
	
	private GameObject[] gameplay_music;
	
	private GameObject Gameplay_control;
	
	
	private GameObject FpsCam;
	
	private GameObject male_1;
	
	private GameObject[] all_sounds;
	
	/// <summary>
	/// Limits the interstitial in show_ads to the first pause of this instance; the banner is
	/// requested on every pause.
	/// </summary>
	bool checkadd = true;
	
	// Use this for initialization
	void Start ()
{
		
		
		hide_crosshair = false;
		
		
		health_paused=false;
		
		
		shake_cam = false;
		blood_effect = false;
		hand_scratches = false;
		
		
		hide_Radar = false;
		// Found while still active, since Find skips inactive objects; the kept reference lets
		// playGame reactivate it after pauseGame hides it.
		Gameplay_control = GameObject.Find ("Game_play");
		
		
		FpsCam= GameObject.Find ("FPSCamera");
		
		
		audiosource = GetComponent<AudioSource> ();
		
		
		all_sounds = GameObject.FindGameObjectsWithTag("Cams");
		gameplay_music = GameObject.FindGameObjectsWithTag("gameplay_sound");
		
		
	}
	
	// Update is called once per frame
	void Update ()
{
		
	}
	
	
	public void DoPause ()
{
		
		// Any zero timeScale counts as paused, so this also resumes a freeze set elsewhere, such
		// as Player_Health's mission-complete screen.
		if (Time.timeScale > 0) {
			print ("In pause funciton");
			pauseGame ();
		} else {
			playGame();

		}
		
	}
	
	public void pauseGame ()
{
		
		
		
		
		
		
		foreach (GameObject go in all_sounds) {
			
			
			print ("red");
			go.GetComponent<AudioListener>().enabled=false;
			
			
			
		}
		
		if(Application.loadedLevelName=="Scene_2")
		{
			foreach (GameObject go in gameplay_music) 
			{
				
				print ("red");
				go.GetComponent<AudioSource>().enabled=false;
				
			}
		}
		
		
		// The source is enabled first because a disabled AudioSource does not play the click.
		audiosource.GetComponent<AudioSource>().enabled=true;
		
		
		audiosource.PlayOneShot (onclick_sound);
		
		hide_crosshair = true;
		
		
		health_paused = true;
			
		
		hide_Radar = true;
		
		Radar_btn.SetActive (false);
		
		
		// Frozen time stops physics and scaled-time waits, but Update keeps running.
		Time.timeScale = 0;
		
		
		dialog.SetActive (true);
		
		
		Gameplay_control.SetActive (false);
		
		ZoomScope.SetActive (false);
		
		
		show_ads ();


}

public void playGame ()
{
		
		
		hide_crosshair = false;
		
		
		health_paused = false;
		
		
		shake_cam = false;
		blood_effect = false;
		hand_scratches = false;
		
		hide_Radar = false;
		
		// Brings back what pauseGame turned off; a "sound" pref of 1 keeps the game muted.
		if (PlayerPrefs.GetInt("sound") != 1) {
			foreach (GameObject go in all_sounds) {
				go.GetComponent<AudioListener>().enabled=true;
			}
			
			if(Application.loadedLevelName=="Scene_2")
			{
				foreach (GameObject go in gameplay_music) 
				{
					go.GetComponent<AudioSource>().enabled=true;
				}
			}
		}
		
		Radar_btn.SetActive (true);
		
		Gameplay_control.SetActive (true);

	
	
	if (GameObject.FindGameObjectWithTag ("ActionCam") != null) {
		GameObject.FindGameObjectWithTag ("ActionCam").SetActive (true);
	}
	
	
	Time.timeScale = 1;
	
	dialog.SetActive (false);
	
}

/// <summary>
/// Loads the main menu, build index 8.
/// </summary>
public void main_menu ()
{
	Application.LoadLevel (8);
	
}








public void show_ads()
{
		if(checkadd==true)
		{
			HZInterstitialAd.Show();
			checkadd = false;
	}
	
	AdsManager.SharedObject().ShowBanner();

}



}
