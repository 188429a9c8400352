/*
 * Shifts the object 0.2 units left in x when it spawns and destroys it one second later.
 */
using UnityEngine;

public class Gota : MonoBehaviour
{
    public void Start()
    {
        Destroy(gameObject, 1);
        transform.position = new Vector3(transform.position.x - 0.2f, transform.position.y, transform.position.z);
    }

    public void Update()
    {

    }
}
