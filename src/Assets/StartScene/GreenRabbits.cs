using UnityEngine;

public class GreenRabbits : MonoBehaviour
{
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }
    public void Idle()
    {
        anim.Play("greenRabbit_idle");
    }

    public void Stand()
    {
        anim.Play("greenRabbit_stand");
    }

    public void Talk()
    {
        anim.Play("greenRabbit_talk");
    }

}
