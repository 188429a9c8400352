/*
 * Runs the retry flow: it loads an interstitial at start and shows its panel once Estado is Fin.
 * RetryFinal unpauses, sets Negro to 1 and, one second later, reloads the scene matching the
 * stored difficulty. A random draw in Start decides whether the ad is shown on retry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Retry : MonoBehaviour
{
    public Animator anim;
    public AudioClip RetrySound;
    public AudioClip Pitido;
    public int a;

    public void Start()
    {
        PlayerPrefs.SetInt("Negro", 0);
        // Integer Random.Range excludes its upper bound, so a is 1 or 2, giving about even odds
        // that the ad shows.
        a = Random.Range(1, 3);
        AdmobAd.Instance().LoadInterstitialAd(true);       
        anim = GetComponent<Animator>();
    }

    public void Update()
    {

        if (PlayerPrefs.GetString("Estado") == "Fin")
            anim.SetBool("Visible", true);
    }

    public void RetryFinal()
    {
        // WaitForSeconds counts scaled time, so this lets the one-second wait in Reiniciar elapse.
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Negro", 1);
        StartCoroutine(Reiniciar());
        
    }

    public IEnumerator Reiniciar()
    {
        yield return new WaitForSeconds(1);
        if (PlayerPrefs.GetInt("NivelDificultad") == 1)
            Application.LoadLevel("Level1");
        if (PlayerPrefs.GetInt("NivelDificultad") == 2)
            Application.LoadLevel("Level2");
        if (PlayerPrefs.GetInt("NivelDificultad") == 3)
            Application.LoadLevel("Level3");
        if (PlayerPrefs.GetInt("NivelDificultad") == 4)
            Application.LoadLevel("Level4");
        if (a == 2)
            AdmobAd.Instance().ShowInterstitialAd();

    }
    public IEnumerator SonidoFaillevel()
    {
        GetComponent<AudioSource>().PlayOneShot(Pitido, 1f);
        yield return new WaitForSeconds(1f);
        GetComponent<AudioSource>().PlayOneShot(RetrySound, 1f);
    }
}
