/*
 * Shows the stored Puntos count in this object's TextMesh every frame.
 */
using UnityEngine;

public class Puntos : MonoBehaviour
{
    public void Start()
    {

    }

    public void Update()
    {
        GetComponent<TextMesh>().text = PlayerPrefs.GetInt("Puntos").ToString();
    }
}
