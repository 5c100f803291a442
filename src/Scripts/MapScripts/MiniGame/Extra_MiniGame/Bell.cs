/*
 * A bell that reacts to clicks only while the bellRing trigger flag is set. It plays its ring
 * animation, then after 0.2 seconds plays its own AudioSource through the effect manager and
 * spawns a copy of singObj. initiateObj, called from Start, fetches the managers, animator, audio
 * source and the Sing component of singObj.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bell : MonoBehaviour
{
    private TriggerManager triggerManager;
    private EffectManager effectManager;

    private AudioSource singSE;

    private Animator anim;
    public GameObject singObj;

    private Sing sing;

    private void Start()
    {
        initiateObj();
    }

    public void OnMouseDown()
    {
        if (!triggerManager.getTriggerData("bellRing").flag)
            return;

        StartCoroutine(bellRingCoroutine());
    }

    void Ring()
    {
        anim = GetComponent<Animator>();
        anim.Play("bell_ring");
    }

    public IEnumerator bellRingCoroutine()
    {
        Ring();
        yield return new WaitForSeconds(0.2f);
        effectManager.playUISE(singSE);
        Instantiate(singObj);
        // This final 0.75 second wait only delays the end of the coroutine; nothing runs after it.
        yield return new WaitForSeconds(0.75f);
    }

    public void initiateObj()
    {
        triggerManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<TriggerManager>();
        effectManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<EffectManager>();
        anim = GetComponent<Animator>();
        sing = singObj.GetComponent<Sing>();
        singSE = GetComponent<AudioSource>();
    }



}
