/*
 * Drives the Quitar animator flag from Negro in PlayerPrefs: Negro 0 sets it true, 1 sets it
 * false, and other values leave it unchanged.
 */
using UnityEngine;

public class Negros : MonoBehaviour
{
    public Animator anim;

    public void Start()
    {
        PlayerPrefs.SetInt("Negro", 0);
        anim = GetComponent<Animator>();
        anim.SetBool("Quitar", true);

    }

    public void Update()
    {
        if (PlayerPrefs.GetInt("Negro") == 0)
            anim.SetBool("Quitar", true);
        if (PlayerPrefs.GetInt("Negro") == 1)
            anim.SetBool("Quitar", false);
    }
}
