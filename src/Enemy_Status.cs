/*
 * Subtracts damage from health and destroys the object once health reaches zero.
 */
using UnityEngine;

public class Enemy_Status : MonoBehaviour {

	public float health = 100f;

	public void ApplyDamage(float damage, Vector3 force)
	{
		health -= damage;
		if (health <= 0) {
			Destroy (gameObject);
		}
	}
}
