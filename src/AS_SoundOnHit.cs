/*
 * Plays one random clip from Sounds at start, then keeps the source's pitch tracking
 * Time.timeScale.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AS_SoundOnHit : MonoBehaviour
{
	private AudioSource audiosource;

	public AudioClip[] Sounds;

	private void Start()
	{
		if (audio != null && Sounds != null && Sounds.Length > 0)
		{
			audiosource = audio;
			audiosource.pitch = Time.timeScale;
			// Pitch is floored at 0.5, so a timeScale of 0.2 still plays at 0.5.
			if (audiosource.pitch < 0.5f)
			{
				audiosource.pitch = 0.5f;
			}
			audiosource.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
		}
	}

	private void Update()
	{
		// audiosource is only set in Start when clips exist, so otherwise this does nothing.
		if (audiosource != null && Sounds != null && Sounds.Length > 0)
		{
			audiosource.pitch = Time.timeScale;
			if (audiosource.pitch < 0.5f)
			{
				audiosource.pitch = 0.5f;
			}
		}
	}
}
