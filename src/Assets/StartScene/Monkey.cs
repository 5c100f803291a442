/*
 * Wraps the monkey's Animator states. The Animator is fetched in Awake, so calls made from other
 * scripts' Start methods find it ready.
 */
using UnityEngine;

public class Monkey : MonoBehaviour
{
    Animator anim;

    private void Awake()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("monkey_idle");
    }

    public void Stand()
    {
        anim.Play("monkey_stand");
    }

    public void Talk()
    {
        anim.Play("monkey_talk");
    }

    public void ThrowPeach()
    {
        anim.Play("monkey_throw");
    }

    public void NoBaby()
    {
        anim.Play("monkey_nobaby");
    }

    public void Ending()
    {
        anim.Play("monkey_ending");
    }
}
