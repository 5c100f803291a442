/*
 * Clicking starts event 159 if the start condition holds. Three dialogues alternate speakers: the
 * master, then hoyeonController, then the master, with the listener set to Stand each time.
 * Afterwards both idle and the result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkMasterAfterServant : EventEditor
{
    HorseMaster master;

    void Start()
    {
        setEventId(159);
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
        hoyeonController.Stand();
        master.Talk();
        yield return startDialogue(0);


        master.Stand();
        hoyeonController.Talk();
        yield return startDialogue(1);

        hoyeonController.Stand();
        master.Talk();
        yield return startDialogue(2);

        // The last speaker is put in Stand before both switch to Idle.
        master.Stand();
        
        hoyeonController.Idle();
        master.Idle();
        setResultCondition();

    }

}
