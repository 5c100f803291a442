/*
 * Plays the rabbit's idle, stand or growl animation state by name on the Animator that Start
 * fetches.
 */
using UnityEngine;

public class RabbitEnding : MonoBehaviour
{
    Animator anim;
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("rabbit_idle");
    }
    public void Stand()
    {
        anim.Play("rabbit_stand");
    }
    public void Growl()
    {
        anim.Play("rabbit_growl");
    }    
}
