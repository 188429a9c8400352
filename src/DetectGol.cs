/*
 * Flashes this object's renderer for half a second each time Rojo is stored as 1. desactiva resets
 * Rojo at once, so one signal starts one flash.
 */
using UnityEngine;
using System.Collections;

public class DetectGol : MonoBehaviour
{
    public void Start()
    {

    }

    public void Update()
    {
        if (PlayerPrefs.GetInt("Rojo") == 1)
        {
            GetComponent<Renderer>().enabled = true;
            StartCoroutine(desactiva());

        }
    }

    public IEnumerator desactiva()
    {
        PlayerPrefs.SetInt("Rojo", 0);
        yield return new WaitForSeconds(0.5f);
        GetComponent<Renderer>().enabled = false;
    }
}
