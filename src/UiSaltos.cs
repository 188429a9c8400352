/*
 * Copies the stored Saltos count into a UI Text every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class UiSaltos : MonoBehaviour
{
	public Text MyText;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		MyText.text = PlayerPrefs.GetInt("Saltos").ToString();
	}
}
