/*
 * Destroys its own game object 5.6 seconds after it is spawned.
 */
using System;
using UnityEngine;

[Serializable]
public class Viento : MonoBehaviour
{
	public virtual void Start()
	{
		Destroy(gameObject, 5.6f);
	}

	public virtual void Update()
	{
	}
}
