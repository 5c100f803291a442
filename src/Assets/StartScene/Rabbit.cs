/*
 * Plays the rabbit's animation states by name. Start fetches the TriggerManager on the
 * gameManager-tagged object and this object's Animator. rabbitDown is static, so a single value is
 * shared across all rabbits.
 */
using UnityEngine;

public class Rabbit : MonoBehaviour
{
    private TriggerManager triggerManager;
    Animator anim;

    /// <summary>
    /// Being static, this flag starts true and keeps its value when a new Rabbit instance is
    /// created.
    /// </summary>
    public static bool rabbitDown = true;

    // Start is called before the first frame update
    void Start()
    {
        initiateObj();
    }

    public void Appear()
    {
        anim.Play("rabbit_appear");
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
    
    public void Bell_Idle()
    {
        anim.Play("rabbit_bell_idle");
    }

    public void Bell_Stand()
    {
        anim.Play("rabbit_bell_stand");
    }

    public void Down()
    {
        anim.Play("rabbit_down");
    }

    private void initiateObj()
    {
        // This lookup needs an object tagged gameManager that carries a TriggerManager.
        triggerManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<TriggerManager>();
        anim = GetComponent<Animator>();
    }
}
