// Stand-in for the bullet kit's AS_Bullet and AS_BulletHiter: a fired bullet casts along its
// forward, hands the hit to the hiter on the hit object or its parents, then goes.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
    public float Damage = 100f;
    public float HitForce = 10f;

    void Start()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.forward, out hit, float.PositiveInfinity))
            for (Transform t = hit.collider.transform; t != null; t = t.parent)
            {
                AS_BulletHiter hiter = t.GetComponent<AS_BulletHiter>();
                if (hiter == null) continue;
                hiter.RootObject = hit.collider.transform.root.gameObject;
                hiter.OnHit(hit, this);
                break;
            }
        Destroy(gameObject);
    }
}

public class AS_BulletHiter : MonoBehaviour
{
    public GameObject RootObject;
    public GameObject Sounds;

    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) { }

    public void AddAudio(Vector3 point)
    {
        if (Sounds != null) Instantiate(Sounds, point, Quaternion.identity);
    }
}
