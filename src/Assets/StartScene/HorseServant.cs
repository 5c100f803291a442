/*
 * Plays the horse's poses. Think also asks the scene's EffectManager to duck the background music
 * for 2 seconds.
 */
using UnityEngine;

public class HorseServant : MonoBehaviour
{
    Animator anim;
    EffectManager effectManager;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        effectManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<EffectManager>();
    }

    public void Idle()
    {
        anim.Play("horse_idle");
    }

    public void Stand()
    {
        anim.Play("horse_stand");
    }

    public void Talk()
    {
        anim.Play("horse_talk");
    }
    public void Think()
    {
        anim.Play("horse_think");
        // The coroutine is started on this component, so it stops early if this object is disabled
        // or destroyed.
        StartCoroutine(effectManager.duckBgmCoroutine(2f));
    }

}
