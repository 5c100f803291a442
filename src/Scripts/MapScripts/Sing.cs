using UnityEngine;


public class Sing : MonoBehaviour
{
    private Animator anim;

    // Start is called before the first frame update
    private void Start()
    {
        
        anim = GetComponent<Animator>();
        Destroy(gameObject, 0.5f);
    }

}
