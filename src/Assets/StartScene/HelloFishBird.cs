using UnityEngine;

public class HelloFishBird : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 0.27f);
    }
}
