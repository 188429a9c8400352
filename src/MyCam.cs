/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class MyCam : MonoBehaviour
{
    public void Start()
    {

    }

    public void Update()
    {

    }
}
