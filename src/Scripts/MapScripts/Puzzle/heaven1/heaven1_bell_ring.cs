using UnityEngine;

public class heaven1_bell_ring : MonoBehaviour
{

    // Start is called before the first frame update
    private void Start()
    {
        Destroy(gameObject, 0.5f);
    }

}
