/*
 * Types Level_manager.mytext into the editor Text one character every 0.04 s, playing the typing
 * clip for each character. Start begins one run, and type_my_Text starts another that appends the
 * text again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class mission_Text_typing : MonoBehaviour {
	
	public Text editor;
	public AudioClip techno_type;
	AudioSource audiosource;
	public GameObject source_object;
	
	bool auto_text;
	
	// Use this for initialization
	void Start () {
		
		audiosource = source_object.GetComponent<AudioSource>();
		StartCoroutine("type_Text");
		
	}
	
	IEnumerator type_Text()
	{
		
		
		
		foreach (char letter in Level_manager.mytext.ToCharArray()) 
		{
			editor.text += letter;
			
			audiosource.PlayOneShot(techno_type);
			yield return new WaitForSeconds(0.04f);
			
		}
		
		
		
	}
	
	
	public void type_my_Text()
	{
		StartCoroutine("type_Text");
	}


	
}
