using UnityEngine;

public class King : MonoBehaviour
{
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        // Idle and Stand throw if called before Start caches the Animator.
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("king_idle");
    }
    public void Stand()
    {
        anim.Play("king_stand");
    }
}
