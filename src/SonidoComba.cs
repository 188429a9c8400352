/*
 * Plays its single assigned clip on the attached AudioSource each time Suena is called.
 */
using System;
using UnityEngine;

[Serializable]
public class SonidoComba : MonoBehaviour
{
	public AudioClip sonido;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Suena()
	{
		GetComponent<AudioSource>().PlayOneShot(sonido);
	}
}
