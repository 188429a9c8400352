/*
 * Level selection button: clicking stores its Level as Selector in PlayerPrefs, then calls Changer
 * on the ImagenLevel of Imagen and the Playbu of Icon.
 */
using UnityEngine;

public class Level1Script : MonoBehaviour
{
    public int Level;
    public GameObject Imagen;
    public GameObject Icon;

    public void Start()
    {
        // Resets the choice to 1 each time the scene loads.
        PlayerPrefs.SetInt("Selector", 1);
    }

    public void Update()
    {

    }

    public void OnMouseDown()
    {
        // Only Level values 1 to 4 are handled; any other value makes a click do nothing.
        if (Level == 1)
        {
            PlayerPrefs.SetInt("Selector", 1);
            Imagen.GetComponent<ImagenLevel>().Changer();
            Icon.GetComponent<Playbu>().Changer();
        }
        if (Level == 2)
        {
            PlayerPrefs.SetInt("Selector", 2);
            Imagen.GetComponent<ImagenLevel>().Changer();
            Icon.GetComponent<Playbu>().Changer();
        }
        if (Level == 3)
        {
            PlayerPrefs.SetInt("Selector", 3);
            Imagen.GetComponent<ImagenLevel>().Changer();
            Icon.GetComponent<Playbu>().Changer();
        }
        if (Level == 4)
        {
            PlayerPrefs.SetInt("Selector", 4);
            Imagen.GetComponent<ImagenLevel>().Changer();
            Icon.GetComponent<Playbu>().Changer();
        }
    }
}
