using UnityEngine;

public class Crane_town3 : MonoBehaviour
{
    private Animator anim;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("soloCrane_idle");
    }

    public void Stand()
    {
        anim.Play("soloCrane_stand");
    }

    public void Talk()
    {
        anim.Play("soloCrane_talk");
    }
}
