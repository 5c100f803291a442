/*
 * On click, runs the inherited simple dialogue for event 121 with the Duck in its Talk pose. It
 * waits for the base coroutine, so Idle is set only after the dialogue ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class duckBeforeBaby : SimpleDialogueEventEditor
{
    Duck duck;

    void Start()
    {
        setEventId(121);

        duck = GetComponent<Duck>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }
    public override IEnumerator eventCoroutine()
    {
        duck.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        duck.Idle();

    }
}
