using UnityEngine;

public class Magpie : MonoBehaviour
{
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("magpie_son_idle");
    }

    public void Talk()
    {
        anim.Play("magpie_son_talk");
    }

    public void Stand()
    {
        anim.Play("magpie_son_stand");
    }

}
