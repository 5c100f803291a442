using UnityEngine;

public class HelloFish : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 1.25f);
    }
}
