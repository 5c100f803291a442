/*
 * Wraps the dragon's Animator states. The Animator is grabbed in Awake, so pose calls made from
 * other scripts' Start methods already find it set.
 */
using UnityEngine;

public class Dragon : MonoBehaviour
{
    private Animator anim;

    private void Awake()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("dragon_idle");
    }

    public void Stand()
    {
        anim.Play("dragon_stand");
    }

    public void Talk()
    {
        anim.Play("dragon_talk");
    }
}
