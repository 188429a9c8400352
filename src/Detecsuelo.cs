/*
 * Tracks whether this trigger touches an object tagged Suelo by storing Saltando in PlayerPrefs: 0
 * while contact lasts and 1 once it ends.
 */
using UnityEngine;

public class Detecsuelo : MonoBehaviour
{
    public void Start()
    {

    }

    public void Update()
    {

    }

    public void OnTriggerStay(Collider Col)
    {
        if (Col.gameObject.tag == "Suelo")
        {
            PlayerPrefs.SetInt("Saltando", 0);
            print("Colision");
        }
    }

    public void OnTriggerExit(Collider Col)
    {
        if (Col.gameObject.tag == "Suelo")
        {
            PlayerPrefs.SetInt("Saltando", 1);
            print("Salido");
        }
    }
}
