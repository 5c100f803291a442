/*
 * On click, runs event 160 if its start condition holds. The master holds its talk pose while the
 * inherited SimpleDialogueEventEditor coroutine runs, then returns to idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkMaster : SimpleDialogueEventEditor
{
    HorseMaster master;

    void Start()
    {
        setEventId(160);
        master = GetComponent<HorseMaster>();
    }

    void OnMouseDown()
    {
        if(!checkStartCondition())
        {
            return;
        }
        StartCoroutine(startEvent());
    }

    

    public override IEnumerator eventCoroutine()
    {
        master.Talk();

        // Waits for the base dialogue coroutine to finish so Idle is not called mid-dialogue.
        yield return StartCoroutine(base.eventCoroutine());

        master.Idle();
        
    }
}
