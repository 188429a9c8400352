/*
 * changeText sets the Text to Go. PitidoInicial plays the pitido clip, then after 1.7 seconds sets
 * Estado to Normal, which lets CreaBalls start launching.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class Ready : MonoBehaviour
{
    public Text Text;
    public AudioClip pitido;

    public void Start()
    {

    }

    public void Update()
    {

    }

    public void changeText()
    {
        Text.text = "Go";
    }

    public IEnumerator PitidoInicial()
    {

        GetComponent<AudioSource>().PlayOneShot(pitido, 1f);
        yield return new WaitForSeconds(1.7f);
        PlayerPrefs.SetString("Estado", "Normal");

    }
}
