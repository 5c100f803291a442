using UnityEngine;

public class CarpServant : MonoBehaviour
{
    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Disappear()
    {
        anim.Play("carpServant_back");
        Destroy(gameObject, 7.9f);
    }
}
