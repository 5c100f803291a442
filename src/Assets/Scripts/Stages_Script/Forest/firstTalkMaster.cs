/*
 * Clicking starts event 156 if its inherited start condition holds. The coroutine plays dialogue 0
 * with the master talking, then dialogue 1 with hoyeonController talking, returns both to idle and
 * sets the result condition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkMaster : EventEditor
{
    HorseMaster master;

    void Start()
    {
        setEventId(156);
        master = GetComponent<HorseMaster>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        // Each speaker's partner is put in Stand before the speaker's Talk, so only one of them
        // animates talking per dialogue.
        hoyeonController.Stand();
        master.Talk();
        
        yield return startDialogue(0);


        master.Stand();
        hoyeonController.Talk();
        yield return startDialogue(1);

        hoyeonController.Stand();

        hoyeonController.Idle();
        master.Idle();
        setResultCondition();

    }

}
