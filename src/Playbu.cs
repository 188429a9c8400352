using UnityEngine;

/// <summary>
/// Play button of the level selector: a play icon for an unlocked level, a lock for a locked one.
/// </summary>
public class Playbu : MonoBehaviour
{
    public Sprite Play;
    public Sprite Candado;

    public void Start()
    {

    }

    public void Update()
    {

    }

    public void Changer()
    {
        if (PlayerPrefs.GetInt("LevelDesbloqueado") >= PlayerPrefs.GetInt("Selector"))
            GetComponent<SpriteRenderer>().sprite = Play;
        else
            GetComponent<SpriteRenderer>().sprite = Candado;
    }

    public void OnMouseDown()
    {
        // A locked level loads nothing; level 1 shows the instructions until they have been seen.
        if (PlayerPrefs.GetInt("LevelDesbloqueado") < PlayerPrefs.GetInt("Selector"))
            return;
        if (PlayerPrefs.GetInt("Selector") == 1 && PlayerPrefs.GetInt("Instrucciones") == 0)
            Application.LoadLevel("Instrucciones");
        else
            Application.LoadLevel("Level" + PlayerPrefs.GetInt("Selector"));
    }
}
