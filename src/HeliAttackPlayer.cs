/*
 * Makes a helicopter fire paired bullets at the player on a timer and applies hit damage to the
 * shared Player_Health.check_health, mirroring it on a health bar and a percentage label. Each
 * Update first calls distance() to set start_fire from the scene and range. While firing, a volley
 * leaves only after fireRate seconds have passed since t, which is reset on each volley. Damage in
 * this class comes from a raycast from the first gun's spawn point.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeliAttackPlayer : MonoBehaviour
{
    public GameObject player;
    public GameObject enemy;
    public GameObject bullet;

    public GameObject heli;

    public GameObject[] fire_positions;

    public Transform[] fire_position;

    public GameObject[] muzzle;

    public Image health_bar;
    public Text health_percentage;

    public AudioClip bullet_hit_player;
    AudioSource audiosource;





    private Vector3 direction;
    private Vector3 direction1;
    private RaycastHit hit;
    private Ray ray;
    /// <summary>
    /// Time.time of the last volley; Start sets it to the start time, so the first volley also
    /// waits fireRate seconds.
    /// </summary>
    public float t;
    private GameObject bullet_clone;
    private GameObject bullet_clone1;
    private float dist;
    private float health_percent;
    private float check_percent;
    private bool start_fire;

    private float fireRate = 1.5f;

    // Use this for initialization
    void Start()
    {
        t = Time.time;
        // The int overload of Random.Range excludes its maximum, so this always yields 1,
        // replacing the 1.5 initializer.
        fireRate = Random.Range(1, 2);

        audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        distance();

        if (start_fire) //attacking..........
        {
            // Example: with t = 10 and fireRate = 1, every frame before Time.time reaches 11
            // returns here, and the first frame at or past 11 fires.
            if (t + fireRate > Time.time)
            {
                return;
            }


            bullet_clone = (GameObject)Instantiate(bullet, fire_position[0].position, Quaternion.identity);
            direction = player.transform.position - fire_position[0].position;
            // The force uses the raw offset rather than a unit vector, so a player 50 units away
            // gets five times the push of one 10 units away.
            bullet_clone.GetComponent<Rigidbody>().AddForce(direction * 10);

            bullet_clone1 = (GameObject)Instantiate(bullet, fire_position[1].position, Quaternion.identity);
            direction1 = player.transform.position - fire_position[1].position;
            bullet_clone1.GetComponent<Rigidbody>().AddForce(direction1 * 10);


            muzzle[0].SetActive(true); //muzzle effect//
            muzzle[1].SetActive(true); //muzzle effect//

            t = Time.time;


             // Both debug rays use the first gun's direction, turned from this object's local axes
             // into world space and scaled by 10; they only draw in the editor.
             Vector3 fwd = transform.TransformDirection(direction);
             fwd *= 10;
              Debug.DrawRay(bullet_clone.transform.position, fwd, Color.green);
              Debug.DrawRay(bullet_clone1.transform.position, fwd, Color.green);


              // Only the first gun's line is tested, up to 100 units, so a volley deals at most
              // one hit of 0.08.
              if (Physics.Raycast(bullet_clone.transform.position, direction, out hit, 100))
              {

                  if (hit.collider.tag == "Heli" || hit.collider.tag == "Player")
                  {
                      // Health can drop below zero here; Image clamps fillAmount to 0..1, so the
                      // bar shows 0 from then on.
                      Player_Health.check_health -= 0.08f;
                     health_bar.fillAmount = Player_Health.check_health;

                      audiosource.PlayOneShot(bullet_hit_player);

                      // The cast to int drops the fraction, so the comparisons below only match
                      // whole values.
                      health_percent = Player_Health.check_health * 100;
                      health_percent = (int)health_percent;

                      

                      // The label only changes when the truncated value equals one of these
                      // entries, for example 92 shows 70%; any other value leaves the previous
                      // text in place.
                      if (health_percent == 98f)
                      {
                          check_percent = 90f;
                          health_percentage.text = "" + check_percent + "%";
                      }
                      if (health_percent == 95)
                      {
                          check_percent = 85;
                          health_percentage.text = "" + check_percent + "%";
                      }
                      if (health_percent == 92)
                      {
                          check_percent = 70;
                          health_percentage.text = "" + check_percent + "%";
                      }
                      if (health_percent == 88)
                      {
                          check_percent = 55;
                          health_percentage.text = "" + check_percent + "%";
                      }
                      if (health_percent == 83)
                      {
                          check_percent = 35;
                          health_percentage.text = "" + check_percent + "%";
                      }
                      if (health_percent == 79)
                      {
                          check_percent = 25;
                          health_percentage.text = "" + check_percent + "%";
                      }
                      if (health_percent == 75)
                      {
                          check_percent = 20;
                          health_percentage.text = "" + check_percent + "%";
                      }
                      if (health_percent == 73)
                      {
                          check_percent = 10;
                          health_percentage.text = "" + check_percent + "%";
                      }
                      if (health_percent == 69)
                      {
                          check_percent = 0;
                          health_percentage.text = "" + check_percent + "%";
                      }

                      print("There is something in front of the object!");
                  }
              }



        } //attacking........... end//


    }//end of update





    void distance()
    {
        // Recomputed each frame from both positions, so range changes take effect on the very next
        // Update.
        dist = Vector3.Distance(player.transform.position, heli.transform.position);

        if (Application.loadedLevelName == "Main_Menu_Scene")
        {
            // Nothing here ever sets start_fire back to false in this scene, so the helicopter
            // keeps firing there.
            start_fire = true;
        }

        if (Application.loadedLevelName == "Scene_4")
        {
            if (dist <= 110)
            {
                start_fire = true;
            }
            
            // In scenes other than these two, start_fire keeps its last value, which starts as
            // false.
            if (dist > 110)
            {
                start_fire = false;
            }
        }
    }
}
