/*
 * Drives a body Animator and a separate tail Animator by state name. Both are fetched in Start, so
 * tail must be assigned and must carry an Animator. Change switches the body state and sets the
 * tail to its none state, while foldTail changes only the tail.
 */
using UnityEngine;

public class Tiger : MonoBehaviour
{
    public GameObject tail;
    Animator anim;
    Animator tailAnim;
    public bool tigerChange;
    void Start()
    {
        anim = GetComponent<Animator>();
        tailAnim = tail.GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("tiger_idle");
    }
    public void Stand()
    {
        anim.Play("tiger_stand");
    }
    public void Talk1()
    {
        anim.Play("tiger_talk1");
    }
    public void Talk2()
    {
        anim.Play("tiger_talk2");
    }
    public void Change()
    {
        anim.Play("tiger_change");
        tailAnim.Play("tiger_tail_none");

    }
    public void foldTail()
    {
        tailAnim.Play("tiger_tail_fold");

    }
}
