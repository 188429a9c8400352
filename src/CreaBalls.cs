/*
 * Spawns Ball prefabs at this object's position at a pace driven by PlayerPrefs. Start stores the
 * level's points and difficulty, then opens the espera gate after one interval. Each frame, Update
 * retunes TiempoDeSaque at point thresholds for the current difficulty and, while the gate is
 * open, starts Lanza. Lanza spawns one ball, takes one point and closes the gate for one interval.
 * It only acts while Estado is Normal and Puntos is above zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CreaBalls : MonoBehaviour
{
    public int NivelDificultad;
    public GameObject Ball;
    /// <summary>
    /// Starting Puntos, which is also how many balls can be launched in the level.
    /// </summary>
    public int PuntosNivel;
    /// <summary>
    /// True while an interval runs; Update starts Lanza only when it is false.
    /// </summary>
    public bool espera = true;

    public IEnumerator Start()
    {
        PlayerPrefs.SetInt("Puntos", PuntosNivel);
        PlayerPrefs.SetInt("NivelDificultad", NivelDificultad);
        // GetFloat gives 0 if TiempoDeSaque was never stored; otherwise whatever value is already
        // stored sets this first wait.
        yield return new WaitForSeconds(PlayerPrefs.GetFloat("TiempoDeSaque"));
        espera = false;
    }

    public void Update()
    {
        // Each check only matches while Puntos equals that value exactly, and the delay set then
        // holds until a lower threshold is hit; e.g. on difficulty 1, Puntos 44 down to 41 keeps
        // 2.3 seconds.
        if (PlayerPrefs.GetInt("NivelDificultad") == 1)
        {
            if (PlayerPrefs.GetInt("Puntos") == 45)
                PlayerPrefs.SetFloat("TiempoDeSaque", 2.3f);
            if (PlayerPrefs.GetInt("Puntos") == 40)
                PlayerPrefs.SetFloat("TiempoDeSaque", 2);
            if (PlayerPrefs.GetInt("Puntos") == 35)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.7f);
            if (PlayerPrefs.GetInt("Puntos") == 30)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.5f);
            if (PlayerPrefs.GetInt("Puntos") == 25)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.3f);
            if (PlayerPrefs.GetInt("Puntos") == 20)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.1f);
            if (PlayerPrefs.GetInt("Puntos") == 15)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1);
            if (PlayerPrefs.GetInt("Puntos") == 10)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1);
            if (PlayerPrefs.GetInt("Puntos") == 5)
                PlayerPrefs.SetFloat("TiempoDeSaque", 0.9f);
        }

        if (PlayerPrefs.GetInt("NivelDificultad") == 2)
        {
            if (PlayerPrefs.GetInt("Puntos") == 75)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.5f);
            if (PlayerPrefs.GetInt("Puntos") == 65)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.4f);
            if (PlayerPrefs.GetInt("Puntos") == 45)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.4f);
            if (PlayerPrefs.GetInt("Puntos") == 35)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.3f);
            if (PlayerPrefs.GetInt("Puntos") == 30)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.2f);
            if (PlayerPrefs.GetInt("Puntos") == 25)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1.1f);
            if (PlayerPrefs.GetInt("Puntos") == 20)
                PlayerPrefs.SetFloat("TiempoDeSaque", 1);
            if (PlayerPrefs.GetInt("Puntos") == 15)
                PlayerPrefs.SetFloat("TiempoDeSaque", 0.8f);
            if (PlayerPrefs.GetInt("Puntos") == 10)
                PlayerPrefs.SetFloat("TiempoDeSaque", 0.6f);
        }

        // A new random delay is drawn every frame that Puntos stays on a threshold, and the last
        // draw is the one kept.
        if (PlayerPrefs.GetInt("NivelDificultad") == 3)
        {
            if (PlayerPrefs.GetInt("Puntos") == 75)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(1.2f, 1.6f));
            if (PlayerPrefs.GetInt("Puntos") == 65)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.9f, 1.5f));
            if (PlayerPrefs.GetInt("Puntos") == 45)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.8f, 1.4f));
            if (PlayerPrefs.GetInt("Puntos") == 35)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.6f, 1.3f));
            if (PlayerPrefs.GetInt("Puntos") == 30)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.5f, 1.3f));
            if (PlayerPrefs.GetInt("Puntos") == 25)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.4f, 1.2f));
            if (PlayerPrefs.GetInt("Puntos") == 20)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.3f, 1.1f));
            if (PlayerPrefs.GetInt("Puntos") == 15)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.3f, 1));
            if (PlayerPrefs.GetInt("Puntos") == 10)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.3f, 0.9f));
        }

        if (PlayerPrefs.GetInt("NivelDificultad") == 4)
        {
            if (PlayerPrefs.GetInt("Puntos") == 90)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(1.2f, 1.6f));
            if (PlayerPrefs.GetInt("Puntos") == 75)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.9f, 1.5f));
            if (PlayerPrefs.GetInt("Puntos") == 60)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.8f, 1.4f));
            if (PlayerPrefs.GetInt("Puntos") == 50)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.6f, 1.3f));
            if (PlayerPrefs.GetInt("Puntos") == 40)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.5f, 1.3f));
            if (PlayerPrefs.GetInt("Puntos") == 35)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.4f, 1.2f));
            if (PlayerPrefs.GetInt("Puntos") == 20)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.3f, 1.1f));
            if (PlayerPrefs.GetInt("Puntos") == 15)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.3f, 1));
            if (PlayerPrefs.GetInt("Puntos") == 10)
                PlayerPrefs.SetFloat("TiempoDeSaque", Random.Range(0.3f, 0.9f));
        }
        // Lanza runs up to its first yield within this call, so espera is true again before the
        // next frame and one launch starts per interval.
        if (espera == false)
            StartCoroutine(Lanza());
    }

    public IEnumerator Lanza()
    {
        // If this check fails, espera stays false and Update starts Lanza again next frame.
        if (PlayerPrefs.GetString("Estado") == "Normal" && PlayerPrefs.GetInt("Puntos") > 0)
        {
            espera = true;
            Instantiate(Ball, transform.position, Quaternion.identity);
            PlayerPrefs.SetInt("Puntos", PlayerPrefs.GetInt("Puntos") - 1);
            // The delay is read right after the decrement but before Update sees the new Puntos,
            // so the ball that brings Puntos onto a threshold still waits the old delay. For
            // example, on difficulty 1, going from 46 to 45 keeps the previous wait, and the next
            // wait is 2.3.
            yield return new WaitForSeconds(PlayerPrefs.GetFloat("TiempoDeSaque"));
            espera = false;
        }
    }
}
