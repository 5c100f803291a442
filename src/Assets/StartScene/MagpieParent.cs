/*
 * Animates a pair of birds, mom and dad, as one unit. While talking they take turns: Update
 * advances a timer and switches which one speaks every 1.5 seconds. Idle and Stand end the talking
 * and set both birds' poses directly. The _inBell flag is static, so it is shared by every
 * MagpieParent and keeps its value when a new instance is created.
 */
using UnityEngine;

public class MagpieParent : MonoBehaviour
{
    public GameObject mom, dad;
    Animator momAnim, dadAnim;
    private static bool _inBell = false;

    // Start is called before the first frame update
    void Start()
    {
        momAnim = mom.GetComponent<Animator>();
        dadAnim = dad.GetComponent<Animator>();
        // This sets the enum explicitly, because its default value would be TRUE, the first
        // member.
        isTalking = parentTalk.FALSE;
    }

    // Update is called once per frame
    void Update()
    {
        if(isTalking == parentTalk.TRUE)
        {
            updateTalk();
        }
    }

    float timer = 0f;
    private enum parentTalk
    {
        TRUE,
        FALSE
    }
    parentTalk isTalking;

    public void Idle()
    {
        isTalking = parentTalk.FALSE;
        momAnim.Play("magpie_mom_idle");
        dadAnim.Play("magpie_dad_idle");
    }

    public void Talk()
    {
        isTalking = parentTalk.TRUE;
        // No animation is played here, so the first talk frame comes from the next Update, where
        // the timer is 0 and mom speaks.
        timer = 0f;
    }

    public void Stand()
    {
        isTalking = parentTalk.FALSE;
        momAnim.Play("magpie_mom_stand");
        dadAnim.Play("magpie_dad_stand");
    }

    void updateTalk()
    {
        timer += Time.deltaTime;
        // The 3 second cycle restarts at 0. From 0 to 1.5 seconds mom talks and dad stands, and
        // from 1.5 to 3 seconds they swap.
        if (timer > 3f)
        {
            timer = 0f;
        }

        if (timer > 1.5f)
        {
            momAnim.Play("magpie_mom_stand");
            dadAnim.Play("magpie_dad_talk");
        }
        else
        {
            momAnim.Play("magpie_mom_talk");
            dadAnim.Play("magpie_dad_stand");
        }
    }

    /// <summary>
    /// This deactivates only the two bird objects and leaves this controller running.
    /// </summary>
    public void setInvisible()
    {
        mom.SetActive(false);
        dad.SetActive(false);
    }
    
    public bool isInBell()
    {
        return _inBell;
    }
    
    /// <summary>
    /// Nothing in this class sets _inBell back to false, so once it is set it stays true for every
    /// instance.
    /// </summary>
    public void setInBell()
    {
        _inBell = true;
    }
}
