/*
 * Clicking starts event 157 once the start condition passes. hoyeonController speaks dialogue 0
 * and the master speaks dialogue 1, each while the other stands. Both then idle and the result
 * condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class meetMaster : EventEditor
{
    HorseMaster master;

    void Start()
    {
        setEventId(157);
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
        master.Stand();
        hoyeonController.Talk();

        yield return startDialogue(0);


        hoyeonController.Stand();
        master.Talk();
        yield return startDialogue(1);

        master.Stand();

        hoyeonController.Idle();
        master.Idle();
        // The result condition is set only after both dialogues finish.
        setResultCondition();

    }

}
