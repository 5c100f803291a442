using UnityEngine;

public class dragonMove : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 1.25f);
    }
}
