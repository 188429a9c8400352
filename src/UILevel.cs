/*
 * Shows "Level " followed by the stored Level key in a UI Text every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class UILevel : MonoBehaviour
{
	public Text MyText;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		MyText.text = "Level " + PlayerPrefs.GetInt("Level").ToString();
	}
}
