/*
 * Moves its object right at 0.5 units per second and wraps it back to x = -6 after it passes x =
 * 10.
 */
using System;
using UnityEngine;

[Serializable]
public class nube : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.position = new Vector3(
			transform.position.x + 0.5f * Time.deltaTime,
			transform.position.y,
			transform.position.z);
		// Each loop covers 16 units, about 32 seconds at this speed.
		if (transform.position.x > 10)
		{
			transform.position = new Vector3(-6, transform.position.y, transform.position.z);
		}
	}
}
