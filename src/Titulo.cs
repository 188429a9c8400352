/*
 * Sets up the title screen by making sure level 1 is unlocked, then plays the attached AudioSource
 * after seven seconds. FralpSound spawns a copy of Flap.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Titulo : MonoBehaviour
{
	public AudioClip Intro;

	public GameObject Flap;

	public virtual IEnumerator Start()
	{
		// An unset key reads as 0, so on first launch level 1 is unlocked.
		if (PlayerPrefs.GetInt("LevelDesbloqueado") < 1)
		{
			PlayerPrefs.SetInt("LevelDesbloqueado", 1);
		}
		yield return new WaitForSeconds(7);

		PlaySound();
	}

	public virtual void Update()
	{
	}

	public virtual void PlaySound()
	{
		GetComponent<AudioSource>().Play();
	}

	public virtual void FralpSound()
	{
		Instantiate(Flap);
	}
}
