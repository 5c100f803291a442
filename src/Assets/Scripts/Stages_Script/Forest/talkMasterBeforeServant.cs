/*
 * Clicking starts event 158 when its start condition allows. The master shows its talk animation
 * for the length of the base SimpleDialogueEventEditor coroutine, then returns to idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkMasterBeforeServant : SimpleDialogueEventEditor
{
    HorseMaster master;
    
    void Start()
    {
        setEventId(158);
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

        // The master stays in Talk until the inherited dialogue coroutine completes.
        yield return StartCoroutine(base.eventCoroutine());

        master.Idle();
        
    }


}
