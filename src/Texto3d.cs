/*
 * Copies the stored Saltos count into a 3D TextMesh every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Texto3d : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		GetComponent<TextMesh>().text = PlayerPrefs.GetInt("Saltos").ToString();
	}
}
