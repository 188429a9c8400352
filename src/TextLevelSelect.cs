/*
 * Adds the stored stars of the four levels once at Start and shows the total out of twelve.
 * Example: 3, 2, 0 and 1 stars show " = 6/12".
 */
using System;
using UnityEngine;

[Serializable]
public class TextLevelSelect : MonoBehaviour
{
	private int Stars;

	public virtual void Start()
	{
		Stars =
			PlayerPrefs.GetInt("StarsLevel1")+
			PlayerPrefs.GetInt("StarsLevel2")+
			PlayerPrefs.GetInt("StarsLevel3")+
			PlayerPrefs.GetInt("StarsLevel4");
		GetComponent<TextMesh>().text = " = " + Stars + "/12";
	}

	public virtual void Update()
	{
	}
}
