/*
 * LoadAds creates one new copy of the Inter prefab each time it is called.
 */
using UnityEngine;

public class PruebaAds : MonoBehaviour
{
    public GameObject Inter;

    public void Start()
    {

    }

    public void Update()
    {

    }

    public void LoadAds()
    {
        Instantiate(Inter);
    }
}
