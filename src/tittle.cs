/*
 * suena only raises the attached AudioSource volume to 1 and does not start playback itself.
 */
using System;
using UnityEngine;

[Serializable]
public class tittle : MonoBehaviour
{
	public AudioClip flap;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void suena()
	{
		GetComponent<AudioSource>().volume = 1;
	}
}
