using UnityEngine;

/// <summary>
/// Turns a keeper mesh's jump animation on when Saltarin jumps and off when it lands.
/// </summary>
public class BarrAnim : MonoBehaviour
{
    public void Start()
    {

    }

    public void Update()
    {

    }

    public void ActivaAnim()
    {
        GetComponent<Animator>().SetBool("Salto", true);
    }

    public void DesactivaSalto()
    {
        GetComponent<Animator>().SetBool("Salto", false);
    }
}
