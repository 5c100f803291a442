/*
 * Drives a character built from two Animators, one for the body on this object and one for the
 * tail on tailObj, so each pose call sets both together. Most poses put the tail in its standing
 * state, and only Idle gives the tail its own idle loop; Hoe also plays this object's AudioSource
 * through the scene's EffectManager.
 */
using UnityEngine;

public class Carp : MonoBehaviour
{
    Animator anim;
    public GameObject tailObj;
    Animator tailAnim;
    AudioSource hoeSE;
    EffectManager effectManager;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        tailAnim = tailObj.GetComponent<Animator>();
        hoeSE = GetComponent<AudioSource>();
        // The EffectManager comes from the object tagged gameManager, so the scene must contain
        // one or Hoe has nothing to play through.
        effectManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<EffectManager>();
    }

    public void Idle()
    {
        anim.Play("carp_idle");
        tailAnim.Play("carp_tail_idle");
    }
    public void Stand()
    {
        anim.Play("carp_stand");
        tailAnim.Play("carp_tail_Stand");
    }
    public void Talk()
    {
        anim.Play("carp_talk");
        tailAnim.Play("carp_tail_Stand");
    }
    public void Talk_Right()
    {
        anim.Play("carp_talk_lookright");
        tailAnim.Play("carp_tail_Stand");
    }
    public void Smoke()
    {
        anim.Play("carp_smoke");
        tailAnim.Play("carp_tail_Stand");
    }
    public void Smoke_Hoe()
    {
        // Both Animators are fetched again here, so this pose works even if it is called before
        // Start has filled them in.
        anim = GetComponent<Animator>();
        tailAnim = tailObj.GetComponent<Animator>();

        anim.Play("carp_smoke_hoe");
        tailAnim.Play("carp_tail_Stand");
    }
    public void Hoe()
    {
        // The sound is routed through EffectManager rather than calling hoeSE.Play directly.
        effectManager.playSE(hoeSE);
        anim.Play("carp_hoe");
        tailAnim.Play("carp_tail_Stand");
    }
}
