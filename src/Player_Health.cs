/*
 * Watches the player's health bar every frame and drives the end-of-level flow from it. An empty
 * bar marks the mission failed in the shared static status and requests ads after a short frame
 * delay. In Scene_1 to Scene_5, a status of 2 freezes time after more than 130 frames and swaps
 * the play UI for the mission-complete dialog, setting play_pause_Game's static flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Health : MonoBehaviour {

	public Text mission_status;
	public Image health;
	public GameObject mission_comp_dia;
	public GameObject action_cam;
	public GameObject Radar_btn;
	public GameObject Zoomscope;
	public GameObject Game_play;


	
	
	
	
	private GameObject[] all_sounds;
	
	/// <summary>
	/// Shared static status: reset to 0 in Start and set to 1 here on an empty bar, while 2 selects
	/// the mission-complete path.
	/// </summary>
	public static int check_mission_status;
	RaycastHit hit;
	public static float check_health= 1f;

	
	private int check_delay;
	private int check_add_delay;
	private int check_add_delay1;

	// Use this for initialization
	void Start () {
		// Statics keep their values across scene loads, so both are reset here.
		check_mission_status = 0;
		check_health = 1f;
		all_sounds = GameObject.FindGameObjectsWithTag("Cams");
	}
	
	// Update is called once per frame
	void Update () {
		health_of_player ();
	}


	void health_of_player()
	{
	
			
		if(health.fillAmount==0)
		{
			check_mission_status=1;
			check_add_delay++;
			// The counter rises every frame the bar stays empty, so this equality fires once, 21
			// frames in.
			if(check_add_delay==21)
			{
				 
				show_ads();

			}
		}
		
		if (Application.loadedLevelName == "Scene_1" || Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "Scene_3" || Application.loadedLevelName == "Scene_4" || Application.loadedLevelName == "Scene_5") {
				
				if (check_mission_status == 2) {
						print ("red");
						check_delay = check_delay + 1;
						// Update still runs when timeScale is 0, so after 130 frames this block
						// repeats every frame.
						if(check_delay> 130)
						{
						Time.timeScale = 0f;
							mission_comp_dia.SetActive (true);
							play_pause_Game.hide_crosshair = true;
							Game_play.SetActive(false);
							play_pause_Game.hide_Radar = true;
							Zoomscope.SetActive(false);
							Radar_btn.SetActive(false);
							
						
						check_add_delay1 = check_add_delay1 + 1;
						// The interstitial is asked for once, as this counter passes 25.
						if(check_add_delay1==26)
						{
							
							show_add1();
							
						}

						
						}
						
					}
				}
		
		
	}
	
	
	public void show_ads()
    {

		
        

        AdsManager.SharedObject().ShowAdmobInterstitial();
        AdsManager.SharedObject().ShowBanner();

     
    }


    public void show_add1()
    {
        Heyzap.HZInterstitialAd.Show();
		 AdsManager.SharedObject().ShowBanner();

    }
	
}
