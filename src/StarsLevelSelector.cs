/*
 * Shows one star sprite on the level selector once the stored star count for its level reaches
 * this star's number.
 */
using System;
using UnityEngine;

[Serializable]
public class StarsLevelSelector : MonoBehaviour
{
	/// <summary>
	/// Selects which StarsLevel key is read. Only 1 to 4 are handled; any other value leaves the
	/// sprite as it is.
	/// </summary>
	public int MyLevel;

	/// <summary>
	/// Threshold for this star: star 2 lights at a count of 2 or more, so a level with 3 stars
	/// lights all three.
	/// </summary>
	public int MyStar;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (MyLevel == 1)
		{
			if (MyStar == 1 && PlayerPrefs.GetInt("StarsLevel1") >= 1)
			{
				// The renderer is only ever enabled here and never disabled, so a lit star stays
				// shown for the life of the object.
				GetComponent<SpriteRenderer>().enabled = true;
			}
			if (MyStar == 2 && PlayerPrefs.GetInt("StarsLevel1") >= 2)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
			if (MyStar == 3 && PlayerPrefs.GetInt("StarsLevel1") >= 3)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		if (MyLevel == 2)
		{
			if (MyStar == 1 && PlayerPrefs.GetInt("StarsLevel2") >= 1)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
			if (MyStar == 2 && PlayerPrefs.GetInt("StarsLevel2") >= 2)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
			if (MyStar == 3 && PlayerPrefs.GetInt("StarsLevel2") >= 3)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		if (MyLevel == 3)
		{
			if (MyStar == 1 && PlayerPrefs.GetInt("StarsLevel3") >= 1)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
			if (MyStar == 2 && PlayerPrefs.GetInt("StarsLevel3") >= 2)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
			if (MyStar == 3 && PlayerPrefs.GetInt("StarsLevel3") >= 3)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		if (MyLevel == 4)
		{
			if (MyStar == 1 && PlayerPrefs.GetInt("StarsLevel4") >= 1)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
			if (MyStar == 2 && PlayerPrefs.GetInt("StarsLevel4") >= 2)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
			if (MyStar == 3 && PlayerPrefs.GetInt("StarsLevel4") >= 3)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
		}
	}
}
