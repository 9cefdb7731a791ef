/*
 * Runs a weapon-selection screen where the player previews six guns, buys locked ones with saved
 * cash and starts the next scene with the chosen gun. Ownership and cash live in PlayerPrefs: key
 * "Gun_n" holds n once gun index n is bought, and "Total_points1" holds the cash. Start reads
 * those keys to unlock icons and set the initial selection. The six selection methods each set the
 * static gun_num, show one model with its stat bars and toggle Buy or Next. purchase_gun and
 * which_gun then act on whatever gun_num the last selection left.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gun_Selection : MonoBehaviour
{
	/// <summary>
	/// Static, so the chosen index outlives this object and is still set after which_gun loads the
	/// next scene; values 0 to 5 match the All_guns entries.
	/// </summary>
	public static int gun_num = 0;

	public GameObject[] All_guns;
	public Animator[] guns_anim;
	public GameObject[] muzzle_flash;

	public GameObject buy_btn;
	public GameObject next_btn;

	public AudioClip onclick_sound;
	public Text cash_txt;

	/// <summary>
	/// These references are filled in Start from scene tags, not from the inspector; a missing tag
	/// leaves the field null and the first GetComponent call on it throws.
	/// </summary>
	private GameObject cash_amount;
	private GameObject lock_img1, lock_img2, lock_img3, lock_img4, lock_img5;
	private GameObject gun_price;
	private GameObject clip_size;
	private GameObject reload_time;
	private GameObject fireRate;
	private int isgun;
	private AudioSource audiosource;

	void Start ()
	{
		// Ads are requested through AdsManager each time this screen starts, before any selection
		// state is set up.
		AdsManager.SharedObject()
			.ShowHeyzapInterstitial();
		AdsManager.SharedObject()
			.ShowBanner();

		audiosource = GetComponent<AudioSource>();

		// Resetting here matters because the static value from an earlier visit would otherwise
		// carry into the owned-gun checks below.
		gun_num = 0;

		buy_btn.SetActive(false);
		cash_amount = GameObject.FindGameObjectWithTag("cash");
		lock_img1 = GameObject.FindGameObjectWithTag("lock1");
		lock_img2 = GameObject.FindGameObjectWithTag("lock2");
		lock_img3 = GameObject.FindGameObjectWithTag("lock3");
		lock_img4 = GameObject.FindGameObjectWithTag("lock4");
		lock_img5 = GameObject.FindGameObjectWithTag("lock5");
		gun_price = GameObject.FindGameObjectWithTag("amount");

		clip_size = GameObject.FindGameObjectWithTag("clip");
		reload_time = GameObject.FindGameObjectWithTag("Rtime");
		fireRate = GameObject.FindGameObjectWithTag("fire_rate");

		// Until a gun is owned the cash shows with a "$ " prefix; each owned-gun branch below
		// rewrites it as the bare number.
		cash_amount.GetComponent<Text>().text = "$ " + PlayerPrefs.GetInt("Total_points1");




		// The five checks run independently, so the last matching one wins: owning guns 2 and 4
		// leaves gun_num at 4. Owning only gun 1 unlocks its icon but leaves gun_num at 0.
		if (PlayerPrefs.GetInt("Gun_1") == 1)
		{
			buy_btn.SetActive(false);
			next_btn.SetActive(true);
			
			lock_img1.SetActive(false);
			
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
		}
		if (PlayerPrefs.GetInt("Gun_2") == 2)
		{
			gun_num = 2;
			buy_btn.SetActive(false);
			next_btn.SetActive(true);
			
			lock_img2.SetActive(false);
			
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
		}
		if (PlayerPrefs.GetInt("Gun_3") == 3)
		{
			gun_num = 3;
			buy_btn.SetActive(false);
			next_btn.SetActive(true);
			
			lock_img3.SetActive(false);
			
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
		}
		if (PlayerPrefs.GetInt("Gun_4") == 4)
		{
			gun_num = 4;
			buy_btn.SetActive(false);
			next_btn.SetActive(true);
			
			lock_img4.SetActive(false);
			
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
		}
		if (PlayerPrefs.GetInt("Gun_5") == 5)
		{
			gun_num = 5;
			buy_btn.SetActive(false);
			next_btn.SetActive(true);
			
			lock_img5.SetActive(false);
			
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
		}
		// Stat bars are only filled when no later gun set gun_num above; Image.fillAmount takes 0
		// to 1, so 0.5 draws half a bar.
		if (gun_num == 0)
		{
			clip_size.GetComponent<Image>().fillAmount = 0.5f;
			reload_time.GetComponent<Image>().fillAmount = 0.4f;
			fireRate.GetComponent<Image>().fillAmount = 0.6f;
		}
	}
	void Update()
	{
	}

	/// <summary>
	/// The first gun needs no ownership check or price, so Next is always shown and the price and
	/// warning text are cleared.
	/// </summary>
	public void first_gun()
	{
		gun_num = 0;
		next_btn.SetActive(true);
		buy_btn.SetActive(false);
		gun_price.GetComponent<Text>().text = string.Empty;
		
		clip_size.GetComponent<Image>().fillAmount = 0.5f;
		reload_time.GetComponent<Image>().fillAmount = 0.4f;
		fireRate.GetComponent<Image>().fillAmount = 0.6f;

		// Every selection method indexes All_guns 0 to 5, so the array needs six entries in this
		// order.
		All_guns[0].SetActive(true);
		All_guns[1].SetActive(false);
		All_guns[2].SetActive(false);
		All_guns[3].SetActive(false);
		All_guns[4].SetActive(false);
		All_guns[5].SetActive(false);
		// Only animator 0 is turned on here; the other animators keep whatever state the previous
		// selection left.
		guns_anim[0].enabled = true;

		// Flash 0 is left as it is; each selection method turns off every flash except that of its
		// own gun.
		muzzle_flash[1].SetActive(false);
		muzzle_flash[2].SetActive(false);
		muzzle_flash[3].SetActive(false);
		muzzle_flash[4].SetActive(false);
		muzzle_flash[5].SetActive(false);
		
		cash_txt.text = string.Empty;
	}
	/// <summary>
	/// The price label, the cash check below and the matching branch in purchase_gun all use 27000
	/// for this gun, so a price change has to touch all three.
	/// </summary>
	public void second_gun()
	{
		gun_num = 1;
		isgun = 2;
		gun_price.GetComponent<Text>().text = "$  27000";
		
		// Each later gun sets higher bars: here 0.6, 0.5 and 0.7 against 0.5, 0.4 and 0.6 for the
		// first gun.
		clip_size.GetComponent<Image>().fillAmount = 0.6f;
		reload_time.GetComponent<Image>().fillAmount = 0.5f;
		fireRate.GetComponent<Image>().fillAmount = 0.7f;


		// Gun index n is owned when key "Gun_n" stores n. An unowned gun shows Buy, the warning
		// text when the cash is short, and hides Next, so a locked gun cannot start a mission.
		if (PlayerPrefs.GetInt("Gun_1") == 1)
		{
			next_btn.SetActive(true);
			buy_btn.SetActive(false);
			lock_img1.SetActive(false);		
			gun_price.GetComponent<Text>().text = string.Empty;			
			cash_txt.text = string.Empty;
			
		}
		else
		{
			next_btn.SetActive(false);
			buy_btn.SetActive(true);
			// With 20000 saved, 20000 < 27000 shows the warning; with 30000 the text is cleared
			// and Buy can succeed.
			cash_txt.text = PlayerPrefs.GetInt("Total_points1") < 27000 ? "not enough cash" : string.Empty;
		}

		All_guns[1].SetActive(true);
		All_guns[0].SetActive(false);
		All_guns[2].SetActive(false);
		All_guns[3].SetActive(false);
		All_guns[4].SetActive(false);
		All_guns[5].SetActive(false);
		
		// The animators of lower indexes are turned off and this gun's is turned on. guns_anim
		// needs an entry for each of the six guns.
		guns_anim[0].enabled = false;
		guns_anim[1].enabled = true;
		
		muzzle_flash[0].SetActive(false);
		muzzle_flash[2].SetActive(false);
		muzzle_flash[3].SetActive(false);
		muzzle_flash[4].SetActive(false);
		muzzle_flash[5].SetActive(false);
	}
	/// <summary>
	/// Same pattern as second_gun, with index 2, key "Gun_2" and price 49000.
	/// </summary>
	public void third_gun()
	{
		gun_num = 2;
		isgun = 3;
		gun_price.GetComponent<Text>().text = "$  49000";
		
		clip_size.GetComponent<Image>().fillAmount = 0.7f;
		reload_time.GetComponent<Image>().fillAmount = 0.6f;
		fireRate.GetComponent<Image>().fillAmount = 0.8f;


		if (PlayerPrefs.GetInt("Gun_2") == 2)
		{
			next_btn.SetActive(true);
			buy_btn.SetActive(false);
			lock_img2.SetActive(false);
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
			
		}
		else
		{
			next_btn.SetActive(false);
			buy_btn.SetActive(true);
			cash_txt.text = PlayerPrefs.GetInt("Total_points1") < 49000 ? "not enough cash" : string.Empty;
		}
		All_guns[2].SetActive(true);
		All_guns[0].SetActive(false);
		All_guns[1].SetActive(false);
		All_guns[3].SetActive(false);
		All_guns[4].SetActive(false);
		All_guns[5].SetActive(false);
		
		guns_anim[0].enabled = false;
		guns_anim[1].enabled = false;
		guns_anim[2].enabled = true;
		
		muzzle_flash[0].SetActive(false);
		muzzle_flash[1].SetActive(false);
		muzzle_flash[3].SetActive(false);
		muzzle_flash[4].SetActive(false);
		muzzle_flash[5].SetActive(false);
	}
	/// <summary>
	/// Same pattern with index 3, key "Gun_3" and price 82000.
	/// </summary>
	public void fourth_gun()
	{
		gun_num = 3;
		isgun = 4;
		gun_price.GetComponent<Text>().text = "$  82000";
		
		clip_size.GetComponent<Image>().fillAmount = 0.8f;
		reload_time.GetComponent<Image>().fillAmount = 0.7f;
		fireRate.GetComponent<Image>().fillAmount = 0.9f;


		if (PlayerPrefs.GetInt("Gun_3") == 3)
		{
			next_btn.SetActive(true);
			buy_btn.SetActive(false);
			lock_img3.SetActive(false);			
			gun_price.GetComponent<Text>().text = string.Empty;			
			cash_txt.text = string.Empty;
			
		}
		else
		{
			next_btn.SetActive(false);
			buy_btn.SetActive(true);
			cash_txt.text = PlayerPrefs.GetInt("Total_points1") < 82000 ? "not enough cash" : string.Empty;
		}
		
		All_guns[3].SetActive(true);
		All_guns[0].SetActive(false);
		All_guns[1].SetActive(false);
		All_guns[2].SetActive(false);
		All_guns[4].SetActive(false);
		All_guns[5].SetActive(false);
		
		guns_anim[0].enabled = false;
		guns_anim[1].enabled = false;
		guns_anim[2].enabled = false;
		guns_anim[3].enabled = true;
		
		muzzle_flash[0].SetActive(false);
		muzzle_flash[1].SetActive(false);
		muzzle_flash[2].SetActive(false);
		muzzle_flash[4].SetActive(false);
		muzzle_flash[5].SetActive(false);
	}
	/// <summary>
	/// Same pattern with index 4, key "Gun_4" and price 122000; here the fire-rate bar, 0.7, is
	/// lower than the fourth gun's 0.9.
	/// </summary>
	public void fifth_gun()
	{
		gun_num = 4;
		isgun = 5;
		gun_price.GetComponent<Text>().text = "$  122000";
		
		clip_size.GetComponent<Image>().fillAmount = 0.85f;
		reload_time.GetComponent<Image>().fillAmount = 0.8f;
		fireRate.GetComponent<Image>().fillAmount = 0.7f;


		if (PlayerPrefs.GetInt("Gun_4") == 4)
		{
			next_btn.SetActive(true);
			buy_btn.SetActive(false);
			lock_img4.SetActive(false);
			gun_price.GetComponent<Text>().text = string.Empty;			
			cash_txt.text = string.Empty;
			
		}
		else
		{
			next_btn.SetActive(false);
			buy_btn.SetActive(true);
			cash_txt.text = PlayerPrefs.GetInt("Total_points1") < 122000 ? "not enough cash" : string.Empty;
		}
		
		All_guns[4].SetActive(true);
		All_guns[0].SetActive(false);
		All_guns[1].SetActive(false);
		All_guns[2].SetActive(false);
		All_guns[3].SetActive(false);
		All_guns[5].SetActive(false);
		
		guns_anim[0].enabled = false;
		guns_anim[1].enabled = false;
		guns_anim[2].enabled = false;
		guns_anim[3].enabled = false;
		guns_anim[4].enabled = true;
		
		muzzle_flash[0].SetActive(false);
		muzzle_flash[1].SetActive(false);
		muzzle_flash[2].SetActive(false);
		muzzle_flash[3].SetActive(false);
		muzzle_flash[5].SetActive(false);
	}
	/// <summary>
	/// Same pattern with index 5, key "Gun_5" and price 159000, the last entry of each array.
	/// </summary>
	public void sixth_gun()
	{
		gun_num = 5;
		isgun = 6;
		gun_price.GetComponent<Text>().text = "$  159000";
		
		clip_size.GetComponent<Image>().fillAmount = 0.9f;
		reload_time.GetComponent<Image>().fillAmount = 0.78f;
		fireRate.GetComponent<Image>().fillAmount = 0.88f;
	
		
		if (PlayerPrefs.GetInt("Gun_5") == 5)
		{
			next_btn.SetActive(true);
			buy_btn.SetActive(false);
			lock_img5.SetActive(false);			
			gun_price.GetComponent<Text>().text = string.Empty;			
			cash_txt.text = string.Empty;	
		}
		else
		{
			next_btn.SetActive(false);
			buy_btn.SetActive(true);
			cash_txt.text = PlayerPrefs.GetInt("Total_points1") < 159000 ? "not enough cash" : string.Empty;
		}
		
		All_guns[5].SetActive(true);
		All_guns[0].SetActive(false);
		All_guns[1].SetActive(false);
		All_guns[2].SetActive(false);
		All_guns[3].SetActive(false);
		All_guns[4].SetActive(false);
		
		guns_anim[0].enabled = false;
		guns_anim[1].enabled = false;
		guns_anim[2].enabled = false;
		guns_anim[3].enabled = false;
		guns_anim[4].enabled = false;
		guns_anim[5].enabled = true;
		
		muzzle_flash[0].SetActive(false);
		muzzle_flash[1].SetActive(false);
		muzzle_flash[2].SetActive(false);
		muzzle_flash[3].SetActive(false);
		muzzle_flash[4].SetActive(false);
	}

	/// <summary>
	/// Bound to Next; it does not check ownership itself and depends on the selection methods
	/// hiding Next for a locked gun.
	/// </summary>
	public void which_gun()
	{
		if (gun_num == 0 || gun_num == 1 || gun_num == 2 || gun_num == 3 || gun_num == 4 || gun_num == 5)
		{
			print("gun:" + gun_num);
			// Loads the scene at build index 6, so the build settings must keep the mission scene
			// at that position.
			Application.LoadLevel(6);
			audiosource.PlayOneShot(onclick_sound);
		}
	}

	/// <summary>
	/// Bound to Buy; it picks the branch whose price the saved cash covers and whose index equals
	/// gun_num, so the buy always applies to the gun on screen.
	/// </summary>
	public void purchase_gun()
	{
		// Example: cash 30000 with gun_num 1 enters this branch, stores "Gun_1" = 1 and leaves
		// 30000 - 27000 = 3000 cash.
		if (PlayerPrefs.GetInt("Total_points1") >= 27000 && gun_num == 1)
		{
			PlayerPrefs.SetInt("Gun_1", 1);
			PlayerPrefs.Save();
			gun_num = 1;
			next_btn.SetActive(true);
			// The cash is read again here, so the deduction is taken from the stored value, not
			// from a copy held by this class.
			PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") - 27000);
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			buy_btn.SetActive(false);
			lock_img1.SetActive(false);
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
			
		}
		else if (PlayerPrefs.GetInt("Total_points1") >= 49000 && gun_num == 2)
		{
			PlayerPrefs.SetInt("Gun_2", 2);
			PlayerPrefs.Save();
			gun_num = 2;
			next_btn.SetActive(true);
			PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") - 49000);
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			buy_btn.SetActive(false);
			lock_img2.SetActive(false);
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
			
		}
		else if (PlayerPrefs.GetInt("Total_points1") >= 82000 && gun_num == 3)
		{
			PlayerPrefs.SetInt("Gun_3", 3);
			PlayerPrefs.Save();
			gun_num = 3;
			next_btn.SetActive(true);
			PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") - 82000);
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			buy_btn.SetActive(false);
			lock_img3.SetActive(false);
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
			
		}
		else if (PlayerPrefs.GetInt("Total_points1") >= 122000 && gun_num == 4)
		{
			PlayerPrefs.SetInt("Gun_4", 4);
			PlayerPrefs.Save();
			gun_num = 4;
			next_btn.SetActive(true);
			PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") - 122000);
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			buy_btn.SetActive(false);
			lock_img4.SetActive(false);
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
			
		}
		else if (PlayerPrefs.GetInt("Total_points1") >= 159000 && gun_num == 5)
		{
			PlayerPrefs.SetInt("Gun_5", 5);
			PlayerPrefs.Save();
			gun_num = 5;
			next_btn.SetActive(true);
			PlayerPrefs.SetInt("Total_points1", PlayerPrefs.GetInt("Total_points1") - 159000);
			cash_amount.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Total_points1");
			buy_btn.SetActive(false);
			lock_img5.SetActive(false);
			gun_price.GetComponent<Text>().text = string.Empty;
			cash_txt.text = string.Empty;
		}
		else 
		{
			// Reached when cash is below the current gun's price or when gun_num is 0, for which
			// no branch exists.
			cash_txt.text = "not enough cash";
		}
	}

	public void change_value()
	{
		print("value");
	}
}
