using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextLevelSelect : MonoBehaviour
{
	private int Stars;

	public virtual void Start()
	{
		// Total stars across four levels, three each, hence the "/12".
		Stars =
			PlayerPrefs.GetInt("StarsLevel1")+
			PlayerPrefs.GetInt("StarsLevel2")+
			PlayerPrefs.GetInt("StarsLevel3")+
			PlayerPrefs.GetInt("StarsLevel4");
		GetComponent<TextMesh>().text = RuntimeServices.op_Addition(
			RuntimeServices.op_Addition(" = ", Stars.ToString()),
			"/12");
	}

	public virtual void Update()
	{
	}
}
