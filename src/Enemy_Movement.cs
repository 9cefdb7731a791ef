/*
 * Moves an enemy forward along its own local Z axis every frame, with the speed and opening
 * animation chosen by the loaded scene and by this object's name. Some named enemies in Scene_2
 * also clear the shared Attack_on_Player.get_Alert flag. Start picks the first animation once, and
 * Update applies the per-frame Translate.
 */
using UnityEngine;

public class Enemy_Movement : MonoBehaviour
{

    public GameObject enemy;
    public GameObject base_entrance;
    public GameObject player;
    public Transform wayPoint;
    public GameObject fire_position;

    private int currentWayPoint;
    private float dist;
    private int check_fire1;
    public bool check_fire;

    private float rotationSpeed = 6f;
    public float accelerate = 1.8f;
    private float walk_speed = 2f;
    private float running_speed = 1f;





    // Use this for initialization
    void Start()
    {

        ///////scene 2//
         if (Application.loadedLevelName == "Scene_2"){

             if (this.gameObject.name == "Enemy_1.3"|| this.gameObject.name == "Enemy_1.4" || this.gameObject.name == "Enemy_1.5")
                    {
                     Attack_on_Player.get_Alert = false;
                    }
             // The else pairs only with this test, so Enemy_1.3 to 1.5 also reach it and start
             // Walk_Rifle, while Enemy_2.3 to 2.5 only clear the alert and play no clip here.
             if (this.gameObject.name == "Enemy_2.3" || this.gameObject.name == "Enemy_2.4" || this.gameObject.name == "Enemy_2.5"){
                 
                 Attack_on_Player.get_Alert = false;
             }
             else{
                 enemy.animation.Play("Walk_Rifle");
             }
        }
        ///////scene 4//
         if (Application.loadedLevelName == "Scene_4"){
             
                 enemy.animation.Play("Walk_Rifle");
         }


    }

    // Update is called once per frame
    void Update()
    {
        ///////scene 2//
        if (Application.loadedLevelName == "Scene_2"){

            // Translate works in local space and is scaled by Time.deltaTime, so running_speed is
            // in units per second: 1 unit per second here.
            if (this.gameObject.name == "Enemy_1.3" || this.gameObject.name == "Enemy_1.4" || this.gameObject.name == "Enemy_1.5")
            {
                enemy.transform.Translate(0f, 0f, running_speed * Time.deltaTime);
            }
            //For some enemies rush towards player in Scene 2//
            if (this.gameObject.name == "Enemy_1.6" || this.gameObject.name == "Enemy_1.7" || this.gameObject.name == "Enemy_1.8")
            {

                // This runs every frame rather than once, so the flag is cleared again on each of
                // this object's updates.
                Attack_on_Player.get_Alert = false;
                enemy.transform.Translate(0f, 0f, running_speed * Time.deltaTime);
            }


            // The else again pairs only with this test, so every object except Enemy_2.6 to 2.8
            // also walks at walk_speed; an Enemy_1.6 moves 1 + 2 = 3 units per second in total,
            // while an Enemy_2.6 moves 1.
            if (this.gameObject.name == "Enemy_2.6" || this.gameObject.name == "Enemy_2.7" || this.gameObject.name == "Enemy_2.8")
            {

                Attack_on_Player.get_Alert = false;
                enemy.transform.Translate(0f, 0f, running_speed * Time.deltaTime);
            }
                        
            else {
                enemy.transform.Translate(0f, 0f, walk_speed * Time.deltaTime);}
        }

        ///////scene 4//
       if (Application.loadedLevelName == "Scene_4" || Application.loadedLevelName == "Scene_5")
       {
        // Scene_5 is handled here but not in Start, so in Scene_5 this script moves the enemy
        // without starting Walk_Rifle.
        enemy.transform.Translate(0f, 0f, walk_speed * Time.deltaTime);
       }

    }//end of update


}
