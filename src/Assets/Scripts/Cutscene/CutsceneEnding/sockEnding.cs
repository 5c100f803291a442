/*
 * Removes its GameObject 6.2 seconds after Start and does nothing else.
 */
using UnityEngine;

public class sockEnding : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject, 6.2f);
    }
}
