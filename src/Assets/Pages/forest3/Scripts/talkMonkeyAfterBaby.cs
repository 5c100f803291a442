/*
 * On click, runs the inherited simple dialogue for event 125 with the Monkey in its Talk pose. It
 * waits for the base coroutine, so Idle is set only after the dialogue ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkMonkeyAfterBaby : SimpleDialogueEventEditor
{
    Monkey monkey;

    void Start()
    {
        setEventId(125);

        monkey = GetComponent<Monkey>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        monkey.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        monkey.Idle();
    }
}
