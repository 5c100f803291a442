/*
 * Turns named poses into Animator state changes on this object. Each method plays one state by
 * name, and the Animator is fetched in Start.
 */
using UnityEngine;

public class Cheonchu : MonoBehaviour
{
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }
    public void Idle()
    {
        anim.Play("cheonchu_idle");
    }
    public void Stand()
    {
        anim.Play("cheonchu_stand");
    }
    public void Talk()
    {
        anim.Play("cheonchu_talk");
    }
    public void Smile()
    {
        anim.Play("cheonchu_smile");
    }
    public void Magic()
    {
        anim.Play("cheonchu_magic");
    }
}
