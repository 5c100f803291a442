using UnityEngine;

public class HorseMaster : MonoBehaviour
{
    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("horseMaster_idle");
    }

    public void Stand()
    {
        anim.Play("horseMaster_stand");
    }

    public void Talk()
    {
        anim.Play("horseMaster_talk");
    }
}
