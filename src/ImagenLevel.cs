using UnityEngine;

/// <summary>
/// Picture of the chosen level in the selector, one sprite per level 1 to 4.
/// </summary>
public class ImagenLevel : MonoBehaviour
{
    public Sprite[] Imagenes;

    public void Start()
    {

    }

    public void Update()
    {

    }

    public void Changer()
    {
        GetComponent<SpriteRenderer>().sprite = Imagenes[PlayerPrefs.GetInt("Selector") - 1];
    }
}
