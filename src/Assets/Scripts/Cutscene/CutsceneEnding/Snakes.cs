/*
 * Removes its GameObject 4.2 seconds after Start and does nothing else.
 */
using UnityEngine;

public class Snakes : MonoBehaviour
{
    

    void Start()
    {
        Destroy(gameObject, 4.2f);
    }

}
