/*
 * Each public method plays one named animation state on the Animator fetched in Start. A call made
 * before Start has run would find the Animator unset.
 */
using UnityEngine;

public class Sock : MonoBehaviour
{
    Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("DrSock_idle");
    }
    public void Stand()
    {
        anim.Play("DrSock_stand");
    }
    public void Talk()
    {
        anim.Play("DrSock_talk");
    }
    public void Hello()
    {
        anim.Play("DrSock_hello");
    }
    public void Laugh()
    {
        anim.Play("DrSock_laugh");
    }
    public void Astonish()
    {
        anim.Play("DrSock_astonish");
    }
    public void Ending()
    {
        anim.Play("DrSock_ending");
    }
}
