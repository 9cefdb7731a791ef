/*
 * Runs the main menu with Unity's immediate-mode GUI and keeps the music and sound choices in
 * PlayerPrefs as the strings "True" or "False", saving after every write. Start normalizes both
 * keys and loads the textures. Update lets Escape toggle the static isQuit flag and turns
 * MenuAudio on or off to match MusicOn each frame. OnGUI draws either the main buttons or a quit
 * dialog, depending on isQuit. On the first press in a run, the mission button swaps out the
 * textures, shows splash_img and uses Invoke to schedule show_adds after 4 s and load_level1 after
 * 8 s; later presses load scene 2 at once.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{

	public GUISkin mySkin;
	/// <summary>
	/// SW and SH are read once when the component is created, so layouts built from them keep that
	/// screen size; rectangles built from Screen.width and Screen.height directly follow later
	/// changes.
	/// </summary>
	float SW = Screen.width;
	float SH = Screen.height;

	Texture2D mainMenuBtnBG;

	Texture missionBtn;
	Texture helpBtn;
	Texture helpText;
	Texture startBtn;
	Texture instructionBG;

	Texture backText;

	Texture musicOnText;
	Texture musicOffText;
	Texture texShare;
	Texture texApp;
	Texture texSoundOn;
	Texture texSoundOff;
	Texture texTitle;
	Texture texBG;
	/// <summary>
	/// Static, so the value survives scene loads and is shared by every Menu instance.
	/// </summary>
	public static bool isQuit = false;

	Texture texQuit;
	Texture texTryMe;
	/// <summary>
	/// A square whose side is 25.6% of screen height, placed in the bottom-left corner; on a 1080
	/// px tall screen it is about 276 px wide at y ≈ 804.
	/// </summary>
	Rect rectTryMe = new Rect (0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);

	public GameObject MenuAudio;
	


	public GameObject splash_img;


	/// <summary>
	/// Static and starts at 1, so only the first mission press in a run takes the splash path, even
	/// if the menu scene is loaded again.
	/// </summary>
	public static int checkAdd = 1;
	bool all_gui=false;



	// Use this for initialization
	public virtual void Start ()
	{
		// Any value other than "False", including a missing key, becomes "True", so music is on by
		// default and later checks see only the two values.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
		}

		// Same normalization for SoundOn.
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}


		LoadMyResources ();
	}



	public virtual void Update ()
	{
		// A toggle, so a second Escape press closes the quit dialog.
		if (Input.GetKeyDown (KeyCode.Escape)) {
		
			isQuit = !isQuit;
		
		}


		// If the key holds neither value, both checks fail and MenuAudio keeps its current state.
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			MenuAudio.gameObject.SetActive (true);
		}


		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			MenuAudio.gameObject.SetActive (false);
		}






	}


	public virtual void OnGUI ()
	{

		// Every button uses customStyles[0], so the assigned skin needs at least one custom style.
		GUI.skin = mySkin;

		// The title is drawn first so that the quit branch's full-screen background covers it.
		GUI.DrawTexture (new Rect (Screen.width * 0.20f, Screen.height * 0.10f, Screen.width * 0.63f, Screen.height * 0.60f), texTitle);



		if (!isQuit) {




			if (PlayerPrefs.GetString ("MusicOn") == "True") {

				// Button sizes use SH on both axes so their proportions stay the same across
				// aspect ratios; on 1920×1080 this button's x is 1920 − 259.2 = 1660.8.
				if (GUI.Button (new Rect (SW - (SH * 0.24f), SH * 0.89f, SH * 0.22f, SH * 0.266f), musicOnText, mySkin.customStyles [0])) {
					// Only the preference changes here; the next Update deactivates MenuAudio.
					PlayerPrefs.SetString ("MusicOn", "False");
					PlayerPrefs.Save ();
				}
			} else {
				if (GUI.Button (new Rect (SW - (SH * 0.26f), SH * 0.89f, SH * 0.22f, SH * 0.266f), musicOffText, mySkin.customStyles [0])) {
					PlayerPrefs.SetString ("MusicOn", "True");
					PlayerPrefs.Save ();
				}
			}

			if (PlayerPrefs.GetString ("SoundOn") == "True") {

				if (GUI.Button (new Rect (SW - (SH * 0.47f), SH * 0.89f, SH * 0.22f, SH * 0.266f), texSoundOn, mySkin.customStyles [0])) {
					PlayerPrefs.SetString ("SoundOn", "False");
					PlayerPrefs.Save ();
				}
			} else {
				if (GUI.Button (new Rect (SW - (SH * 0.47f), SH * 0.89f, SH * 0.22f, SH * 0.266f), texSoundOff, mySkin.customStyles [0])) {
					PlayerPrefs.SetString ("SoundOn", "True");
					PlayerPrefs.Save ();
				}
			}


			if (GUI.Button (new Rect (SW * 0.41f, SH * 0.844f, SH * 0.31f, SH * 0.196f), missionBtn, mySkin.customStyles [0])) {
				if (checkAdd == 1) {
					// Every texture field is reassigned before the splash image is shown.
					dont_LoadMyResources ();
					splash_img.SetActive (true);
					// Invoke looks up methods by their string names, so renaming show_adds or
					// load_level1 breaks these calls without a compile error.
					Invoke ("show_adds",4f);
					Invoke("load_level1",8f);
					
					// The mission button is still drawn during the 8 s wait, so a second press
					// takes the else branch and loads scene 2 at once.
					checkAdd++;
				} else {
					Application.LoadLevel (2);
				}

			}




			if (GUI.Button (new Rect (SH * 0.02f, SH * 0.89f, SH * 0.22f, SH * 0.266f), texApp, mySkin.customStyles [0])) {
				Application.OpenURL ("https://play.google.com/store/search?q=drasadex&c=apps");
			}

			if (GUI.Button (new Rect (SH * 0.25f, SH * 0.89f, SH * 0.22f, SH * 0.266f), texShare, mySkin.customStyles [0])) {

			}
		}
		else
		{
			// The background covers the whole screen, and only the two dialog buttons are active
			// in this branch.
			GUI.DrawTexture (new Rect (0, 0, SW,SH), texBG);

			GUI.DrawTexture (new Rect (SW * 0.25f, SH * 0.30f, SW * 0.5f, SH * 0.421f), texQuit);
			// Both buttons have empty labels because texQuit supplies the artwork; on a 1920 px
			// wide screen they sit at x = 499.2 (quit) and x = 1142.4 (cancel).
			if (GUI.Button (new Rect (SW * 0.26f, (SH * 0.30f) + (SH * 0.28f ), SH * 0.25f, SH * 0.13f), "", mySkin.customStyles[0]))
			{
				Application.Quit ();
				
			}
			if (GUI.Button (new Rect (SW * 0.26f + (SW * 0.335f ), (SH * 0.30f) + (SH * 0.28f ), SH * 0.25f, SH * 0.13f), "", mySkin.customStyles[0]))
			{
				// Clearing the static flag makes the next OnGUI pass draw the main menu again.
				isQuit = false;
			}

		}
	}

	public virtual void LoadMyResources ()
	{
		// Resources.Load returns null for any path with no matching asset, which leaves that field
		// null.
		mainMenuBtnBG = (Texture2D)Resources.Load ("buttonsBg", typeof(Texture2D));


		missionBtn = (Texture)Resources.Load ("", typeof(Texture));
		helpBtn = (Texture)Resources.Load ("helpBtn", typeof(Texture));
		helpText = (Texture)Resources.Load ("HelpScreen", typeof(Texture));

			

		
		instructionBG = (Texture)Resources.Load ("instructionBG", typeof(Texture));




		musicOnText=(Texture)Resources.Load ("", typeof(Texture));
		musicOffText=(Texture)Resources.Load ("", typeof(Texture));

		texShare=(Texture)Resources.Load ("", typeof(Texture));
		texApp=(Texture)Resources.Load ("", typeof(Texture));



		texSoundOn=(Texture)Resources.Load ("", typeof(Texture));
		texSoundOff=(Texture)Resources.Load ("", typeof(Texture));

			
			texTitle=(Texture)Resources.Load ("", typeof(Texture));

		texBG =(Texture)Resources.Load ("texBG", typeof(Texture));
		texQuit=(Texture)Resources.Load ("texQuit", typeof(Texture));
		texTryMe=(Texture)Resources.Load ("texTryMe", typeof(Texture));



	}

	/// <summary>
	/// Reassigns the same set of fields as LoadMyResources and is called before the splash is
	/// shown.
	/// </summary>
	public virtual void dont_LoadMyResources ()
	{

		mainMenuBtnBG = (Texture2D)Resources.Load ("", typeof(Texture2D));
		
		
		missionBtn = (Texture)Resources.Load ("", typeof(Texture));
		helpBtn = (Texture)Resources.Load ("", typeof(Texture));
		helpText = (Texture)Resources.Load ("", typeof(Texture));
		
		instructionBG = (Texture)Resources.Load ("", typeof(Texture));
		
		
		
		
		musicOnText=(Texture)Resources.Load ("",typeof(Texture));
		musicOffText=(Texture)Resources.Load ("",typeof(Texture));
		
		texShare=(Texture)Resources.Load ("", typeof(Texture));
		texApp=(Texture)Resources.Load ("", typeof(Texture));
		
		
		
		texSoundOn=(Texture)Resources.Load ("", typeof(Texture));
		texSoundOff=(Texture)Resources.Load ("", typeof(Texture));
		
		texTitle =(Texture)Resources.Load ("", typeof(Texture));
		texBG=(Texture)Resources.Load ("", typeof(Texture));
		texQuit=(Texture)Resources.Load ("", typeof(Texture));
		texTryMe=(Texture)Resources.Load ("", typeof(Texture));


	}
	
	


	/// <summary>
	/// Called by Invoke eight seconds after the first mission press; it loads the same build index
	/// as the direct path.
	/// </summary>
	public virtual void load_level1 ()
	{
		
		Application.LoadLevel (2);
		
		
		
	}



	public virtual void show_adds ()
	{
		
		
	}



	/// <summary>
	/// Runs only when started with StartCoroutine: it shows the large Android activity indicator,
	/// then yields a zero-second wait.
	/// </summary>
	public virtual IEnumerator Load ()
	{


		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);					
		Handheld.StartActivityIndicator ();
		
		yield return new WaitForSeconds (0);
		
	}
}
