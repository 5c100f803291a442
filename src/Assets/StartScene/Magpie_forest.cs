using UnityEngine;

public class Magpie_forest : MonoBehaviour
{
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("magpie_idle");
    }

    public void Stand()
    {
        anim.Play("magpie_stand");
    }

    public void Talk()
    {
        anim.Play("magpie_talk");
    }
}
