/*
 * On click, runs the inherited simple dialogue for event 149 with the Cheonchu in its Talk pose.
 * It waits on the base coroutine, so the switch to Idle comes only after the dialogue ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCheonchuNeedLotus : SimpleDialogueEventEditor
{
    Cheonchu cheonchu;

    void Start()
    {
        setEventId(149);

        cheonchu = GetComponent<Cheonchu>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        cheonchu.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        cheonchu.Idle();

    }
}
