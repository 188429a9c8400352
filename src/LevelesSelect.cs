/*
 * Each frame, enlarges this label while Selector matches MiLevel and restores its smaller scale
 * otherwise.
 */
using UnityEngine;

public class LevelesSelect : MonoBehaviour
{
    public int MiLevel;

    public void Start()
    {

    }

    public void Update()
    {
        if (MiLevel == PlayerPrefs.GetInt("Selector"))
            transform.localScale = new Vector3(188, 35, 16);
        else
            transform.localScale = new Vector3(157.1692f, 29.36148f, 13.81722f);
    }
}
