/*
 * Scores bullet hits by the tag of the struck collider, overriding AS_BulletHiter.OnHit. Heads,
 * every second body hit, jeeps and both gunship tags damage the root object's Enemy_Status when it
 * has one. They also raise Game_UI.score and add cash to "Total_points1": 200, 100, 500 and 1000.
 * Static counters are reset in Start and shared by every instance. After the tag handling, every
 * hit plays the impact audio and falls through to the base handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hit_Body_main : AS_BulletHiter 
{
	private Game_UI game_ui;
	public Text shot;
	public Animator test_shot;
	/// <summary>
	/// Static counters are shared by all instances of this component, so hits on different enemies
	/// add to the same totals.
	/// </summary>
	public static int number_of_shoot = 0;
	public static int destroyed_jeep;
	public static int num_of_gunship;

	public GameObject Game_score;
	public Animator heli_rotation;
	private GameObject action_cam;

	private Animator cash_anim;
	private GameObject cash_amount;

	//hit character voice
	public AudioClip hitVoice_head;

	public GameObject source_object;
	private AudioSource audiosource;
	private int check_anim;
	private int check_sound;

	// Use this for initialization
	void Start()
	{
		// Resetting on Start keeps counts from a previous scene out of the new one.
		number_of_shoot = 0;
		destroyed_jeep = 0;
		num_of_gunship = 0;
		// The UI, cash label and audio source are only looked up in these five scenes; the tagged
		// branches of OnHit use them and so need one of these scenes.
		if (Application.loadedLevelName == "Scene_1" || Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "Scene_3" || Application.loadedLevelName == "Scene_4" || Application.loadedLevelName == "Scene_5")
		{
			game_ui = GameObject.Find("UI_manager").GetComponent<Game_UI>();
			cash_amount = GameObject.FindGameObjectWithTag("cash");
			audiosource =source_object.GetComponent<AudioSource>();

		}
	}

	//rendering method when objects get hit
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		//Head ------------------------//
		if (hit.collider.tag == "Head")
		{
			// A collider has one tag, so at most one of the tag branches below runs for a given
			// hit.
			print("Tag : " + hit.collider.tag);
			shot.GetComponent<Text>().enabled = true;
			cash_amount.GetComponent<Text>().enabled = true;
			// The label text is built from the tag, giving "Head Shot".
			shot.text = "" + hit.collider.tag + " Shot";
			test_shot.enabled = true;
			// Rebind resets the animator, so the shot animation restarts on each head hit even if
			// the previous one is still playing.
			test_shot.Rebind();
			// The score is raised before the Enemy_Status check, so it counts even when the root
			// has no Enemy_Status; cash is only added inside the check.
			Game_UI.score++;
			Attack_on_Player.alert = false;
			
			if (RootObject.GetComponent<Enemy_Status>())
			{
						
				RootObject.GetComponent<Enemy_Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce);
				game_ui.Score();
				audiosource.PlayOneShot(hitVoice_head);
				// Cash is read, raised and written back to PlayerPrefs on each hit, then shown
				// with a "$ " prefix.
				PlayerPrefs.SetInt("Total_points1",
				                   PlayerPrefs.GetInt("Total_points1") + 200);
				cash_amount.GetComponent<Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");
			}
		}
		//body -------------------------//
		if (hit.collider.tag == "Body")
		{
			print("Tag : " + hit.collider.tag);
			cash_amount.GetComponent<Text>().enabled = true;
			Attack_on_Player.alert = false;
			// This counter is shared by every enemy. Every second body hit counts (100 cash) and
			// starts the count again.
			number_of_shoot++;
			// Trace: first body hit makes the counter 1 and does nothing else; the second makes it
			// 2, resets it to 0 and deals damage, so a lone body hit does no damage.
			if (number_of_shoot == 2)
			{
				number_of_shoot = 0;
				Game_UI.score++;
				if (RootObject.GetComponent<Enemy_Status>())
				{
					
					RootObject.GetComponent<Enemy_Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce);
					game_ui.Score();
					audiosource.PlayOneShot(hitVoice_head);
					PlayerPrefs.SetInt("Total_points1",
					                   PlayerPrefs.GetInt("Total_points1") + 100);
					cash_amount.GetComponent<Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");
				}
			}
		}
		//jeep ----------------------------//
		if (hit.collider.tag == "jeep")
		{
			print("Tag : " + hit.collider.tag);
			cash_amount.GetComponent<Text>().enabled = true;
			// Counts every hit on a jeep collider, whether or not the jeep is destroyed by it.
			destroyed_jeep++;
			Game_UI.score++;
			// The score panel is hidden on each jeep hit, whether or not Enemy_Status is present.
			Game_score.SetActive(false);
			if (RootObject.GetComponent<Enemy_Status>())
			{

				RootObject.GetComponent<Enemy_Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce);
				game_ui.jeep_distroy_view();
				game_ui.Score();
				PlayerPrefs.SetInt("Total_points1",
				                   PlayerPrefs.GetInt("Total_points1") + 500);
				cash_amount.GetComponent<Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");
			}
		}
		//helicopter ---------------------//
		if (hit.collider.tag == "gunship")
		{

			print("Tag : " + hit.collider.tag);
			cash_amount.GetComponent<Text>().enabled = true;
			Game_UI.score++;
			
			if (RootObject.GetComponent<Enemy_Status>())
			{
				RootObject.GetComponent<Enemy_Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce);
				game_ui.heli_coming();
				game_ui.Score();
				audiosource.PlayOneShot(null);
				PlayerPrefs.SetInt("Total_points1",
				                   PlayerPrefs.GetInt("Total_points1") + 1000);
				cash_amount.GetComponent<Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");
				// Only in Scene_2 does a gunship hit set the mission status to 2.
				if (Application.loadedLevelName == "Scene_2")
				{
					Player_Health.check_mission_status = 2;
				}
			}
				
		}
		// Gives the same 1000 cash as the gunship branch but calls neither heli_coming nor the
		// mission-status update.
		if (hit.collider.tag == "gunship_clone")
		{
			print("Tag : " + hit.collider.tag);
			cash_amount.GetComponent<Text>().enabled = true;
			Game_UI.score++;

			if (RootObject.GetComponent<Enemy_Status>())
			{
				
				RootObject.GetComponent<Enemy_Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce);
				game_ui.Score();
				audiosource.PlayOneShot(null);

				PlayerPrefs.SetInt("Total_points1",
				                   PlayerPrefs.GetInt("Total_points1") + 1000);
				cash_amount.GetComponent<Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");

			}
				
		}

		// Hits on ground or walls give no score and clear the alert and run flags on
		// Attack_on_Player.
		if (hit.collider.tag == "DirtAndDust" || hit.collider.tag == "wall")
		{
			print("Tag : " + hit.collider.tag);
			Attack_on_Player.alert = false;
			Attack_on_Player.is_run = false;
		}
		//------play sound-----------/
		AddAudio(hit.point);
		// The impact audio and the base handling run for every hit, including untagged colliders.
		base.OnHit(hit, bullet);
	}

}
