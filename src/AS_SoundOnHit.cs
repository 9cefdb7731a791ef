using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AS_SoundOnHit : MonoBehaviour
{
	private AudioSource audiosource;

	public AudioClip[] Sounds;

	public AS_SoundOnHit()
	{
	}

	private void Start()
	{
		if (base.audio != null && this.Sounds != null && this.Sounds.Length > 0)
		{
			this.audiosource = base.audio;
			this.audiosource.pitch = Time.timeScale;
			// Pitch follows the time scale so slow motion lowers the sound, but it is floored at
			// 0.5; at timeScale 0.2 it stays 0.5.
			if (this.audiosource.pitch < 0.5f)
			{
				this.audiosource.pitch = 0.5f;
			}
			// Range with int bounds excludes the maximum, so the index stays within the array.
			this.audiosource.PlayOneShot(this.Sounds[UnityEngine.Random.Range(0, this.Sounds.Length)]);
		}
	}

	private void Update()
	{
		if (this.audiosource != null && this.Sounds != null && this.Sounds.Length > 0)
		{
			this.audiosource.pitch = Time.timeScale;
			if (this.audiosource.pitch < 0.5f)
			{
				this.audiosource.pitch = 0.5f;
			}
		}
	}
}
