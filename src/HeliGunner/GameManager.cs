/*
 * Runs the player's gunner station in a Unity shooter: firing, reloading, scope zoom, hit
 * detection, scoring, voice clips, and handing mission complete or fail to the UI. Fire_btn calls
 * BulletFire, which limits shots by magazine and reload timers, marks the frame for the muzzle
 * flash shown in LateUpdate, and casts a ray from screen centre in OnColliderHit. The ray result
 * is stored in the shared hit field, which the per-tag handlers then read to spawn effects, play
 * death animations, add score and destroy targets. Update sets mouse look from the dialogs and the
 * scope, and on the rocket flag plays the explosion and schedules the score check in
 * show_missionComp_dia.
 */
namespace HeliGunner;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class GameManager : MonoBehaviour {
	public GameObject prefebFireEffect;
	public GameObject prefabDestroyedJeep;
	public GameObject jeepBody;
	public GameObject Explosion_effect;
	public GameObject destroyedJeep;
	public GameObject destroyedJeep2;
	public GameObject jeepmain;
	public GameObject jeepmain2;   
	public GameObject player;
	public GameObject Pause_dia;
	public GameObject missionComp_dia;
	public GameObject missionFail_dia;
	public GameObject Zoom_Scope;
	public GameObject Gameplay;
	public GameObject zoom_btn;
	public Text Ammo_pack;
	public Animator Health_bar;
	public GameObject prefebTerrain;
	public GameObject gunFireFlamePos;
	public GameObject gunFireFlame;
	public Rigidbody enemyRegdollPrefab;
	public GameObject GunMachine;
	private GameObject fireEffect;	
	private GameObject enemyRegdoll;
	public GameObject heliAudio;
	public GameObject explosion;
    public GameObject metal;

	/// <summary>
	/// SW and SH below are read once, when the component is created, so later layout uses the
	/// screen size from that moment.
	/// </summary>
	private Vector2 touchDeltaPosition;
	/// <summary>
	/// Rounds left in the current magazine, shown as "n / 30"; ReloadWeapon refills it to 30.
	/// </summary>
	private int playerGunBurst = 30;
	/// <summary>
	/// Whole-second game time until which firing is blocked after a reload; the cast in
	/// ReloadWeapon truncates it.
	/// </summary>
	private int timeReload;
	/// <summary>
	/// Earliest time the empty-gun sound may play again, so it plays at most about once per second.
	/// </summary>
	private int DFireTime;
	/// <summary>
	/// Reloads left; BulletFire reloads only while this is above zero.
	/// </summary>
	private int countReload = 90;
	public int[] enemyPower;
	private int INITIAL_HEALTH = 1000;

	/// <summary>
	/// Filled by the raycast in OnColliderHit and read by every hit handler, so those handlers are
	/// only meaningful right after that raycast.
	/// </summary>
	public RaycastHit hit;
    public static bool isSnipper, isPause;
	bool isReloadSec;
    bool istexFire=true, isAdsPause = true;

    bool isHealthFirstSoundPlay;
    bool isHealthSecondSoundPlay;
    bool isHealthThirdSoundPlay;
    bool isHealthForthSoundPlay;
	bool isFireButtonTexture;

    
    public AudioClip ReloadSound;
    public AudioClip FireSound;
    public AudioClip playerBurstSound;
    public AudioClip metalSound;
    public AudioClip concreteSound;
    public AudioClip shellSound;
    public AudioClip heliHitSound;


    public AudioClip circleBackSound;
    public AudioClip ctAffirmSound;
    public AudioClip allclearSound;
    public AudioClip anyoneSeeAnythingSound;
    public AudioClip nothingHappeningOverHereSound;
    public AudioClip noenemysightSound;
    public AudioClip areacleardSound;
    public AudioClip getpositionSound;
    public AudioClip repeatSound;
    public AudioClip movingforwardSound;
    public AudioClip enemyspotted;
    public AudioClip omyGODSound;
    public AudioClip toomanyenmiesSound;
    public AudioClip letsdoitSound;
	public AudioClip hit1EnemyDownSound;
	public AudioClip hit2GoodShotCommanderSound;
	public AudioClip hit3WellDoneSound;
	public AudioClip hit4WellDoneSound;
	public AudioClip hit5WellDoneSound;
	public AudioClip hit4TheActionsHereSound;
	public AudioClip hit5TheyWontGetAwaySound;
	public AudioClip powerThirtydownOhManSound;
	public AudioClip powerDownFityFireassisSound;
	public AudioClip powerDownSeventySound;
	public AudioClip powerDownNintyblowSound;
	public AudioClip briefing_sound;
	public AudioClip explosion_sound;
	AudioSource audio_source;

     float SW = Screen.width, SH = Screen.height;
    public GUISkin guiSkin;
	Texture texsnipperPointer;
	Texture texPause;
	Texture texFire;
	Texture texSnipper;
	Texture targetPointer, targetPointer1;

	Texture clockBG;
	Texture clockFG;
	Texture texResume;
	Texture texRestart;
	Texture texMenu;
	Texture texBG;
	float clockFGMaxWidth;
	public static int MAX_HEALTH = 1000;
	public static float currentHealth;
	int btnHealthX;
	int btnHealthY;
	int btnHealthWidth;
	int btnHealthHeight;

    public int WEAPON_GUN = 1;     
    public int SelWeapon = 1;
    Rect rectFire;
    int score;
    int bestScore;
    public CharacterController character;
    public Renderer muzzleFlash;
   
	/// <summary>
	/// Starts at -10 so it can never equal Time.frameCount at the start, which keeps the muzzle
	/// flash hidden until the first shot.
	/// </summary>
	int m_LastFrameShot = -10;
	public int health = 500;
	public Headbobber script;
	public int num_of_enemies;
	Game_UI game_ui;
	handle_HealthBar healthbar_handler;      
	Attack_on_Player attack;
	int check_dia_delay;
	GameObject gun;
	GameObject muzzle;

	Vector3 rotateJeep = new Vector3 (0, 148, 0);
	/// <summary>
	/// Hit counter shared by hittingJeep and hitting_jeep1, so hits on either tag count toward the
	/// same five-hit threshold.
	/// </summary>
	int num_of_fire;
	/// <summary>
	/// Separate hit counter used only by hitting_jeep2.
	/// </summary>
	int num_of_fire1;
	bool zoom_in;
	/// <summary>
	/// Lets the briefing voice be scheduled only on the first shot.
	/// </summary>
	bool check_voice = true;
	GameObject cam;
	/// <summary>
	/// Cleared during a reload so Zoom_btn does nothing until ReloadAmmoPack sets it again.
	/// </summary>
	bool check_zoom = true;
	public bool isDeathAds = true;
	bool checkAdd;
	public Rigidbody GOPos;

    public void Start()
    {
        // Resets the time scale, since show_missionFail_dia sets it to 0.
        Time.timeScale = 1;
        game_ui = GameObject.Find("UI_manager").GetComponent<Game_UI>();
        healthbar_handler = GameObject.FindGameObjectWithTag("Health").GetComponent<handle_HealthBar>();
        // The gun camera and muzzle objects are only looked up in these three scenes, and Zoom_btn
        // only touches them in the same scenes.
        if (Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "Scene_3" || Application.loadedLevelName == "Scene_4")
        {
            gun = GameObject.FindGameObjectWithTag("gunCam");
            muzzle = GameObject.FindGameObjectWithTag("muzzle");
        }
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        audio_source = GetComponent<AudioSource>();
        muzzleFlash.enabled = false;
		checkAdd = true;
		// Fire button area sized from screen height; on a 1920x1080 screen it is about 233 px
		// square at x 1664, y 108.
		rectFire = new Rect(SW - SH * 0.237f, SH - SH * 0.9f, SH * 0.216f, SH * 0.216f);
        loadResources();
        isAdsPause = true;
        clockFGMaxWidth = clockFG.width;
        currentHealth = 102;
        MAX_HEALTH = 1000;
        isSnipper = false;
        btnHealthWidth = (int)(SH * 0.332f);
        btnHealthHeight = (int)(SH * 0.043f);
        btnHealthX = (int)(SH * 0.02f);
        btnHealthY = (int)(SH * 0.02f);
        guiSkin.customStyles[0].fontSize = (int)(SH * 0.032f);
        guiSkin.customStyles[1].fontSize = (int)(SH * 0.052f);
        guiSkin.customStyles[2].fontSize = (int)(SW * 0.02f);
        isPause = false;

        // Any stored value other than "True" or "False" leaves the helicopter audio and the mute
        // state as they are.
        if (PlayerPrefs.GetString("SoundOn") == "True")
            heliAudio.SetActive(true);
        else if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            heliAudio.SetActive(false);
            GetComponent<AudioSource>().mute = true;
        }
    }
    public virtual void PlayFirstVoiceSound()
    {

        GetComponent<AudioSource>().PlayOneShot(circleBackSound, 1);

    }
    public virtual void PlaySeconVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(ctAffirmSound, 1);
    }
    public virtual void PlayThirdVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(allclearSound, 1);
    }
    public virtual void PlayForthVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(anyoneSeeAnythingSound, 1);
    }
    public virtual void PlayFithVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(nothingHappeningOverHereSound, 1);
    }
    public virtual void PlaySixthVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(noenemysightSound, 1);
    }
    public virtual void PlaySeventhVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(areacleardSound, 1);
    }
    public virtual void PlayeightVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(getpositionSound, 1);
    }
    public virtual void PlayninthVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(repeatSound, 1);
    }
    public virtual void PlaytenthVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(getpositionSound, 1);
    }
    public virtual void PlayelventhVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(movingforwardSound, 1);
    }
    public virtual void PlaytwelevthVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(enemyspotted, 1);
    }
    public virtual void PlaythirteenVoiceSound()
    {
        GetComponent<AudioSource>().PlayOneShot(omyGODSound, 1);
    }
    public virtual void PlayforteenVoiceSound() 
    {
        GetComponent<AudioSource>().PlayOneShot(toomanyenmiesSound, 1);        
    }
    public virtual void PlayfifteenVoiceSound() 
    {
        GetComponent<AudioSource>().PlayOneShot(letsdoitSound, 1);        
    }
    /// <summary>
    /// Loads the HUD textures from a Resources folder by name; a missing asset leaves its field
    /// null, because the "as" cast yields null.
    /// </summary>
    public virtual void loadResources() 
     {         
        texPause = Resources.Load("texPause", typeof(Texture)) as Texture; 
        texFire = Resources.Load("", typeof(Texture)) as Texture; 
        texSnipper = Resources.Load("", typeof(Texture)) as Texture;
        targetPointer = Resources.Load("Target", typeof(Texture)) as Texture;
        targetPointer1 = Resources.Load("Target1", typeof(Texture)) as Texture;
        clockBG = Resources.Load("clockBG", typeof(Texture)) as Texture;
        clockFG = Resources.Load("clockFG", typeof(Texture)) as Texture;
        texResume = Resources.Load("texResume", typeof(Texture)) as Texture;
        texRestart = Resources.Load("texRestart", typeof(Texture)) as Texture;
        texMenu = Resources.Load("texMenu", typeof(Texture)) as Texture;
        texBG = Resources.Load("texBG", typeof(Texture)) as Texture;
        texsnipperPointer = Resources.Load("snipper", typeof(Texture)) as Texture;
       
       }
    /// <summary>
    /// Runs after all Update calls, so a shot fired this frame in BulletFire already set
    /// m_LastFrameShot and the flash shows for exactly that one frame.
    /// </summary>
    public virtual void LateUpdate() {
        if (m_LastFrameShot == Time.frameCount)
        {            
            muzzleFlash.enabled = true;
        }
        else
        {            
            muzzleFlash.enabled = false;
        }
    }
    public virtual void Update() {
        
        // Mouse look is turned off while any pause, complete or fail dialog is shown, so the view
        // does not turn behind the dialog.
        if (Pause_dia.activeInHierarchy ||  missionComp_dia.activeInHierarchy || missionFail_dia.activeInHierarchy) 
        {
            GetComponent<Camera>().GetComponent<MouseLock>().enabled = false;           
         } 
        else{
            GetComponent<Camera>().GetComponent<MouseLock>().enabled = true;
         }

        
        // Look sensitivity is halved while the scope is shown (0.15 against 0.3), giving finer aim
        // at the narrow field of view.
        if (Zoom_Scope.activeInHierarchy == true)
        {
            GetComponent<Camera>().GetComponent<MouseLock>().sensitivityX = 0.15f;
            GetComponent<Camera>().GetComponent<MouseLock>().sensitivityY = 0.15f;

        }
        else
        {
            GetComponent<Camera>().GetComponent<MouseLock>().sensitivityX = 0.3f;
            GetComponent<Camera>().GetComponent<MouseLock>().sensitivityY = 0.3f;

        }

        if (Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "Scene_3" || Application.loadedLevelName == "Scene_4")
        {
            ZombiesAI.isRocketFire = true;
        }
        // Once the flag is seen it is cleared, the explosion is played, and the mission-complete
        // check is scheduled 12 seconds later.
        if (ZombiesAI.isRocketFire == true) {
            explosion.gameObject.SetActive(true);
            explosion.gameObject.particleSystem.Play();
            ZombiesAI.isRocketFire = false;
            Invoke("show_missionComp_dia", 12f);
			if (Game_UI.check_pause == false) {
				player.GetComponent<CameraRotation>().enabled = true;
			}
            // If health is gone at this point the game is paused, muted and the fail dialog is
            // shown instead.
            if (currentHealth <= 0)
            {
                isPause = true;
                GetComponent<AudioSource>().mute = true;
                show_missionFail_dia();
            }
		}
    }

    /// <summary>
    /// Draws the game-over screen with immediate-mode GUI calls, so it only works when called from
    /// an OnGUI pass.
    /// </summary>
    public virtual void OnDeath()
    {
        if (isDeathAds == true)
        {
            isDeathAds = false;
        }
        GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);//full screen texture
        // The best score is written to PlayerPrefs only when this run beats the stored value.
        if (score > bestScore)
        {
            bestScore = score;
            PlayerPrefs.SetInt("bestScore", bestScore);
            PlayerPrefs.Save();
        }
        heliAudio.SetActive(false);
        guiSkin.customStyles[0].fontSize = Screen.width / 15;
        GUI.Label(new Rect(SH * 0.6f, SH * 0.15f, SH * 0.5f, SH * 0.2f), "Game Over", guiSkin.customStyles[0]);
        if (GUI.Button(new Rect(SW * 0.36f, SH * 0.4f, SH * 0.151f, SH * 0.196f), texRestart, guiSkin.customStyles[0]))
        {
            // The coroutine only starts the platform activity indicator; the scene load is issued
            // straight after it.
            StartCoroutine(Load());
            Application.LoadLevel(2);
        }
        if (GUI.Button(new Rect(SW * 0.55f, SH * 0.4f, SH * 0.15f, SH * 0.196f), texMenu, guiSkin.customStyles[0]))
        {
            StartCoroutine(Load());
            Application.LoadLevel(0);
        }
    }

    /// <summary>
    /// Random.Range with integers excludes the upper bound, so s is 0, 1 or 2 and the head bob is
    /// enabled on roughly one call in three; it is never disabled here.
    /// </summary>
    public virtual void shake()
    {             
            int s = Random.Range(0, 3);
            if (s == 1)
            {
                script.enabled = true;
            }   
     }

    public virtual void OnGUI()
    {
        // Score and crosshair are only drawn while the UI manager is not showing its own screens.
        if (Game_UI.Check_UI == false)
        {

            GUI.skin = guiSkin;

            GUI.Label(new Rect(SH * 0.03f, SH * 0.12f, SH * 0.8f, SH * 0.8f), "Score : " + score, guiSkin.customStyles[2]);

            // The crosshair is hidden while scoped or dead; the texture is drawn at a fifth of its
            // size and shifted left and up by about a ninth, which places it near screen centre.
            if (currentHealth > 0 && !isSnipper)
            {
                if (Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "GamePlay")
                    GUI.DrawTexture(new Rect(SW / 2 - targetPointer1.width / 9.5f, SH / 2 - targetPointer1.height / 9, targetPointer1.width / 5, targetPointer1.height / 5), targetPointer1);
                else
                    GUI.DrawTexture(new Rect(SW / 2 - targetPointer.width / 9.3f, SH / 2 - targetPointer.height / 9, targetPointer.width / 5, targetPointer.height / 5), targetPointer);
            }
        }
	}
    /// <summary>
    /// Like OnDeath, this uses GUI calls and must run inside OnGUI; Resume clears isPause and turns
    /// the helicopter sound back on only if sound is enabled.
    /// </summary>
    public virtual void DrawPauseDialog()
    {
        print("Pause Dialog");
        GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);//full screen texture
        GUI.DrawTexture(new Rect(SW - SH * 0.237f, SH * 0.7f, SH * 0.216f, SH * 0.216f), texFire);
        guiSkin.customStyles[0].fontSize = Screen.width / 15;
        GUI.Label(new Rect(SH * 0.67f, SH * 0.15f, SH * 0.4f, SH * 0.2f), "Paused", guiSkin.customStyles[0]);
        if (GUI.Button(new Rect(SW * 0.27f, SH * 0.4f, SH * 0.15f, SH * 0.196f), texResume, guiSkin.customStyles[0]))
        {
            isPause = false;
            isAdsPause = true;
            if (PlayerPrefs.GetString("SoundOn") == "True")
                heliAudio.SetActive(true);
        }
        if (GUI.Button(new Rect(SW * 0.45f, SH * 0.4f, SH * 0.15f, SH * 0.196f), texRestart, guiSkin.customStyles[0]))
        {
            StartCoroutine(Load());
            Application.LoadLevel(2);
        }
        if (GUI.Button(new Rect(SW * 0.63f, SH * 0.4f, SH * 0.15f, SH * 0.196f), texMenu, guiSkin.customStyles[0]))
        {
            StartCoroutine(Load());
            Application.LoadLevel(0);
        }
    }

    /// <summary>
    /// A shot needs the reload delay to have passed, reloads not exhausted, a round left and no gun
    /// animation playing, so each Fire or Reload clip also limits the fire rate.
    /// </summary>
    public virtual void BulletFire()
    {
        if (Time.time > timeReload && countReload >= 0 && playerGunBurst > 0 && GunMachine.animation.isPlaying != true) 
		{
			m_LastFrameShot = Time.frameCount;
			audio_source.PlayOneShot (FireSound, 1);
			audio.PlayOneShot (shellSound, 1);
			GunMachine.animation.Play ("Fire");
			Attack_on_Player.get_Alert = false;
			// The briefing clip is scheduled 1.3 s after the first shot only; check_voice stays
			// false afterwards.
			if (check_voice == true) 
			{
				Invoke ("play_voice", 1.3f);
				check_voice = false;
			}   
            if (playerGunBurst >0){
                playerGunBurst --;
                Ammo_pack.text = playerGunBurst + " / 30";   
            }         
            // Firing the 30th round drops the count to 0 and reloads at once: e.g. at time 12.7
            // the next shot is blocked until time 16.
            if (Time.time > timeReload && playerGunBurst <= 0 && countReload > 0)
            {                         
                ReloadWeapon();
            }
            // Hit detection runs only for shots that actually fired.
            OnColliderHit();
        }
        // Only reached with an empty magazine when no reload happened, which happens once reloads
        // are used up; it plays the empty-gun sound when sound is on.
        if (playerGunBurst <= 0 && Time.time > DFireTime)
        {
            DFireTime = (int)(Time.time + 1);

            if (PlayerPrefs.GetString("SoundOn") == "True")
                audio_source.PlayOneShot(playerBurstSound, 1);
        }
    }
    
    /// <summary>
    /// Refills the magazine at once but shows "30 / 30" only when ReloadAmmoPack runs 2.5 s later;
    /// zoom stays disabled until then.
    /// </summary>
    public virtual void ReloadWeapon()
    {        
        audio_source.PlayOneShot(ReloadSound, 1);
        GunMachine.animation.Play("Reload");
        timeReload = (int)(Time.time + 4);
        isReloadSec = true;
        countReload -= 1;
        playerGunBurst = 30;
        Invoke("ReloadAmmoPack" , 2.5f);
		check_zoom = false;
		zoom_btn.SetActive (false);
    }
    public virtual void OnColliderHit()
    {
        // Viewport point (0.5, 0.5) is screen centre, so the ray follows the crosshair.
        Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0)); 
		Debug.DrawLine (cam.transform.position, hit.point, Color.red);       
        // A miss returns before any handler runs, so hit keeps its earlier value.
        if (!Physics.Raycast(ray, out hit))
            return; 
        // Each tag goes to its own handler or effect; unknown tags are only printed.
        if (hit.collider.tag == "Body")//body
        {            
            hittingEnemy1();
        }
        else if (hit.collider.tag == "jeep")
        {
            hittingJeep();
		}
		else if (hit.collider.tag == "jeep1") {
			hitting_jeep1 ();
		}
		else if (hit.collider.tag == "jeep2") {
			hitting_jeep2 ();
		}
		else if(hit.collider.tag == "Enemy1")//Enemy   
		{
			hitEnemy1();		
		}
        else if (hit.collider.tag == "Enemy2")//Enemy
        {      
			hitEnemy2();
		}
		else if(hit.collider.tag == "Cooling")//metal	
		{
            GameObject Spawn_met = (GameObject)Instantiate(metal, hit.point, transform.rotation);
            Destroy(Spawn_met, 1f);
			audio.PlayOneShot(metalSound,1);			
		}
        else if (hit.collider.tag == "Roof")
        {
            GameObject fireEffect = (GameObject)Instantiate(prefebTerrain, hit.point, transform.rotation);
            Destroy(fireEffect, 1f);
            audio.PlayOneShot(concreteSound, 1);
        }
        else if (hit.collider.tag == "DirtAndDust")
        {
            GameObject fireEffect = (GameObject)Instantiate(prefebTerrain, hit.point, transform.rotation);
            Destroy(fireEffect, 1f);
        }
        else {
            print("Nothing");
            print(hit.collider.tag);
        }       
    }
    public virtual IEnumerator Load() {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }  
    /// <summary>
    /// Plays a hit reaction on layer 1 and the "daying" death on layer 4, where the higher layer
    /// wins, then destroys the target after 1 s.
    /// </summary>
    public virtual void hitEnemy1()
    {
        fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);
        hit.collider.gameObject.animation["StandingGetHit"].layer = 1;
        hit.collider.gameObject.animation.Play("StandingGetHit");
		// Score and a voice clip are given only if the death animation is not already playing, so
		// extra shots on a dying enemy score nothing.
		if (!hit.collider.gameObject.animation.IsPlaying ("daying")) 
		{
			// Integer range 0 to 4: values 0 to 3 pick their own clip and 4 falls to the last
			// branch.
			int i = Random.Range (0, 5);
			score += 10;
			if (i == 0)
				audio.PlayOneShot (hit1EnemyDownSound, 1);
			else if (i == 1)
				audio.PlayOneShot (hit2GoodShotCommanderSound, 1);
			else if (i == 2)
				audio.PlayOneShot (hit3WellDoneSound, 1);
			else if (i == 3)
				audio.PlayOneShot (hit4WellDoneSound, 1);
			else
				audio.PlayOneShot (hit5WellDoneSound, 1);
		}
		hit.collider.gameObject.animation["daying"].layer = 4;
		hit.collider.gameObject.animation.Play("daying");
        Destroy(hit.collider.gameObject, 1.0f);
    }
    /// <summary>
    /// Same flow as hitEnemy1 but uses the "Death" clip and a 2 s delay before destroying the
    /// target.
    /// </summary>
    public virtual void hittingEnemy1()
    {
        fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);
		if (!hit.collider.gameObject.animation.IsPlaying ("Death")) 
		{
			int i = Random.Range (0, 5);
			score += 10;
			if (i == 0)
				audio.PlayOneShot (hit1EnemyDownSound, 1);
			else if (i == 1)
				audio.PlayOneShot (hit2GoodShotCommanderSound, 1);
			else if (i == 2)
				audio.PlayOneShot (hit3WellDoneSound, 1);
			else if (i == 3)
				audio.PlayOneShot (hit4WellDoneSound, 1);
			else
				audio.PlayOneShot (hit5WellDoneSound, 1);
		}
		hit.collider.gameObject.animation["Death"].layer = 4;
		hit.collider.gameObject.animation.Play("Death");
		Destroy(hit.collider.gameObject, 2.0f);
    }
    /// <summary>
    /// Same flow with the "Daying_on_back" clip; the range 0 to 2 picks one of three clips.
    /// </summary>
    public virtual void hitEnemy2()
    {
        Debug.DrawRay(transform.position, hit.point, Color.green);
        print("set");
        fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
        Destroy(fireEffect, 0.25f);

        if (!hit.collider.gameObject.animation.IsPlaying ("Daying_on_back")) 
        {
        int i = Random.Range(0, 3);
        score += 10;
        if (i == 0)
            audio.PlayOneShot(hit1EnemyDownSound, 1);
        else if (i == 1)
            audio.PlayOneShot(hit2GoodShotCommanderSound, 1);
        else
            audio.PlayOneShot(hit3WellDoneSound, 1);
			}
        hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
        hit.collider.gameObject.animation.Play("Daying_on_back");
        Destroy(hit.collider.gameObject, 1.0f);
    }    
    /// <summary>
    /// In Scene_3 the fifth hit and each later one turn on the wrecked jeep, remove the live one,
    /// spawn an explosion and schedule play_hitVoice, which adds 10 score.
    /// </summary>
    public virtual void hittingJeep()
    {
		num_of_fire++;       
		if (num_of_fire > 4 && Application.loadedLevelName == "Scene_3") 
		{		
			destroyedJeep.SetActive (true);
			Destroy(jeepmain, 0.01f);			
			fireEffect = (GameObject)Instantiate (Explosion_effect, hit.point, Quaternion.identity);
			audio_source.PlayOneShot (explosion_sound);
			if(hit.collider.gameObject.tag == "jeep")
			Invoke("play_hitVoice", 1f);
		}
    }
	
	/// <summary>
	/// After five hits the wreck swap happens only in Scene_4, but the voice and its 10 score are
	/// scheduled in any scene on every further hit.
	/// </summary>
	public virtual void hitting_jeep2()
	{
		num_of_fire1++;       
		if (num_of_fire1  > 4) 
		{
			if (Application.loadedLevelName == "Scene_4") 
			{
				destroyedJeep2.SetActive (true);
				Destroy (jeepmain2, 0.01f);
				fireEffect = (GameObject)Instantiate (Explosion_effect, hit.point, Quaternion.identity);
				audio_source.PlayOneShot (explosion_sound);
			}
			if(hit.collider.gameObject.tag == "jeep2")
			Invoke("play_hitVoice", 1f);
		}
	}
	
	/// <summary>
	/// Shares num_of_fire with hittingJeep; the wreck swap is limited to Scene_4, while the voice
	/// and score are scheduled in any scene.
	/// </summary>
	public virtual void hitting_jeep1()
	{
		num_of_fire++;       
		if (num_of_fire > 4) 
		{
			if (Application.loadedLevelName == "Scene_4") 
			{
				destroyedJeep.SetActive (true);
				Destroy (jeepmain, 0.01f);
				fireEffect = (GameObject)Instantiate (Explosion_effect, hit.point, Quaternion.identity);
				audio_source.PlayOneShot (explosion_sound);
			}
			if(hit.collider.gameObject.tag == "jeep1")
			Invoke("play_hitVoice", 1f);
		}
	}
    public virtual void Fire_btn()
    {
        BulletFire();
    }	
	/// <summary>
	/// Toggles the scope: zoomed sets the main camera field of view to 7 and the gun camera to 1
	/// and hides the muzzle; unzoomed restores 50 and 60.
	/// </summary>
	public virtual void Zoom_btn()
	{
		if (check_zoom == true) 
		{
			healthbar_handler.check_which_animation ();
			handle_HealthBar.healthbar_anim = 1;
			if (zoom_in == true) {
				handle_HealthBar.healthbar_anim = 1;
				GetComponent<Camera> ().fieldOfView = 50;
				Zoom_Scope.SetActive (false);
				if (Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "Scene_3" || Application.loadedLevelName == "Scene_4") {
					gun.GetComponent<Camera>().fieldOfView = 60;
					muzzle.SetActive (true);
				}
				zoom_in = false;
			} else 
			{
				Time.timeScale =1;
				healthbar_handler.check_which_animation ();
				handle_HealthBar.healthbar_anim = 2;
				GetComponent<Camera> ().fieldOfView = 7;
				Zoom_Scope.SetActive (true);
				if (Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "Scene_3" || Application.loadedLevelName == "Scene_4") {
					gun.GetComponent<Camera>().fieldOfView = 1;
					muzzle.SetActive (false);
				}
				zoom_in = true;
			}
			// isSnipper is flipped only when no reload delay is active; it hides the crosshair in
			// OnGUI.
			if (Time.time > timeReload)
				isSnipper = !isSnipper;
		}
	}
	
	/// <summary>
	/// Success needs a scene-specific score: above 90 in GamePlay, 130 in Scene_2 and 170 in Scenes
	/// 3 and 4; with 10 points per hit, GamePlay needs at least 10 scoring hits.
	/// </summary>
	public virtual void show_missionComp_dia()
	{		
		if (Application.loadedLevelName == "GamePlay" && score > 90)
		{
			Game_UI.Check_UI = true;
			Game_UI.mission_status = 1;
			GetComponent<Camera> ().GetComponent<MouseLock>().enabled = false;
			// Stores the finished mission number; Scene_4 sets the complete status but writes
			// nothing.
			PlayerPrefs.SetInt("Mission_Accomplished", 1);
		}
		if (Application.loadedLevelName == "Scene_2" && score > 130)
		{
			Game_UI.Check_UI = true;
			Game_UI.mission_status = 1;
			GetComponent<Camera> ().GetComponent<MouseLock>().enabled = false;
			PlayerPrefs.SetInt("Mission_Accomplished", 2);
		}
		if (Application.loadedLevelName == "Scene_3" && score > 170)
		{
			Game_UI.Check_UI = true;
			Game_UI.mission_status = 1;	
			GetComponent<Camera> ().GetComponent<MouseLock>().enabled = false;		
			PlayerPrefs.SetInt("Mission_Accomplished", 3);
		}
		if (Application.loadedLevelName == "Scene_4" && score > 170)
		{
			Game_UI.Check_UI = true;
			Game_UI.mission_status = 1;	
			GetComponent<Camera> ().GetComponent<MouseLock>().enabled = false;		
		}
	}
	
	/// <summary>
	/// Sets the fail status for the UI and freezes game time with a time scale of 0, which also
	/// stops time-based code until something sets it back to 1.
	/// </summary>
	public virtual void show_missionFail_dia()
	{
		Game_UI.Check_UI = true;
		Game_UI.mission_status = 2;
		Time.timeScale = 0;
		GetComponent<Camera> ().GetComponent<MouseLock>().enabled = false;
		player.GetComponent<CameraRotation>().enabled = false;
    }  
    public virtual void ReloadAmmoPack()
    {        
        Ammo_pack.text = "30 / 30";       
		check_zoom = true;
		zoom_btn.SetActive (true);
    }
	
	public virtual void play_voice()
	{
		audio_source.PlayOneShot (briefing_sound);
	}
	/// <summary>
	/// Invoked 1 s after a qualifying jeep hit; each call adds 10 score and picks one of three
	/// clips from the range 0 to 2.
	/// </summary>
	public virtual void play_hitVoice()	
	{
		int i = Random.Range (0, 3);
		score += 10;
		if (i == 0)
			audio.PlayOneShot (hit1EnemyDownSound, 1);
		else if (i == 1)
			audio.PlayOneShot (hit4WellDoneSound, 1);
		else
			audio.PlayOneShot (hit5WellDoneSound, 1);
	}

}
