/*
 * Plays the rabbit's idle, stand or growl animation by state name. initiateObj, called from Start,
 * fetches the Animator, and Update does nothing.
 */
using UnityEngine;

public class Rabbit_town : MonoBehaviour
{
    Animator anim;
    void Start()
    {
        initiateObj();
    }
    void Update()
    {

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

    void initiateObj()
    {
        anim = GetComponent<Animator>();
    }
}
