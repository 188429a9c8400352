/*
 * Leaves the instructions screen for Level1 after ten seconds or on a primary mouse click,
 * recording Instrucciones as 1 in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Instrucciones : MonoBehaviour
{
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(10f);
        Application.LoadLevel("Level1");
        PlayerPrefs.SetInt("Instrucciones", 1);
    }

    public void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            PlayerPrefs.SetInt("Instrucciones", 1);
            Application.LoadLevel("Level1");
        }
    }
}
