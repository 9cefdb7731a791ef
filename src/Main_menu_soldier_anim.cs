/*
 * Cycles the menu enemy's animations on a per-frame counter and sets global time to 0.55 every
 * frame. Idle plays below 400 frames, Idle_Rifle above 500, and above 900 both are stopped and the
 * counter restarts at 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Main_menu_soldier_anim : MonoBehaviour
{
		public GameObject enemy;
		int first_anim	;
		int second_anim;
		int third_anim;
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				Time.timeScale = 0.55f;
		if (first_anim < 400) {

						animation ["Idle"].layer = 0;
						enemy.animation.Play ("Idle");
				}
				first_anim ++;
				if (first_anim > 500) {
			
						animation ["Idle_Rifle"].layer = 1;
						enemy.animation.Play ("Idle_Rifle");
				}
				if (first_anim > 900) {
			
						
			animation ["Looking_Around"].layer = 2;
						enemy.animation.Stop ("Looking_Around");
			animation ["Idle_Rifle"].layer = 1;
						enemy.animation.Stop ("Idle_Rifle");
						first_anim = 0;
				}
	
				
				

				
	
	
				
}
}
