/*
 * Maps pose calls to Animator states on this object. Start also looks up the EffectManager on the
 * gameManager-tagged object, so the scene needs one.
 */
using UnityEngine;

public class Cloud : MonoBehaviour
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
        anim.Play("cloudGod_idle");
    }
    public void Stand()
    {
        anim.Play("cloudGod_stand");
    }
    public void Talk()
    {
        anim.Play("cloudGod_talk");
    }
    public void Smile()
    {
        anim.Play("cloudGod_smile");
    }
    public void Pan()
    {
        anim.Play("cloudGod_pan");
    }
}
