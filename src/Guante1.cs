/*
 * Shows or hides one life icon from the Vidas count. Icon number guante becomes visible when Vidas
 * equals it and hidden when Vidas is one below it. Any other count leaves the icon as it was.
 */
using UnityEngine;

public class Guante1 : MonoBehaviour
{
    /// <summary>
    /// Icon index from 1 to 3; other values never change visibility.
    /// </summary>
    public int guante;

    public void Start()
    {

    }

    public void Update()
    {
        if (guante == 1 && PlayerPrefs.GetInt("Vidas") == 0)
            GetComponent<Renderer>().enabled = false;
        if (guante == 2 && PlayerPrefs.GetInt("Vidas")==1)
            GetComponent<Renderer>().enabled = false;
        if (guante == 3 && PlayerPrefs.GetInt("Vidas")==2)
            GetComponent<Renderer>().enabled = false;

        if (guante == 1 && PlayerPrefs.GetInt("Vidas") == 1)
            GetComponent<Renderer>().enabled = true;
        if (guante == 2 && PlayerPrefs.GetInt("Vidas") == 2)
            GetComponent<Renderer>().enabled = true;
        if (guante == 3 && PlayerPrefs.GetInt("Vidas") == 3)
            GetComponent<Renderer>().enabled = true;

    }
}
