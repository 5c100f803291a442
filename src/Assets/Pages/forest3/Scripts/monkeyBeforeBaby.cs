/*
 * Plays the inherited simple dialogue for event 122 when the Monkey is clicked. The override only
 * delegates to the base coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class monkeyBeforeBaby : SimpleDialogueEventEditor
{
    Monkey monkey;
    public bool onTree;

    void Start()
    {
        setEventId(122);

        monkey = GetComponent<Monkey>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        // When onTree is set, clicks are ignored once the duckRequest trigger flag is on.
        if (onTree && triggerManager.getTriggerData("duckRequest").flag)
            return;
        StartCoroutine(startEvent());
    }


    public override IEnumerator eventCoroutine()
    {
        yield return StartCoroutine(base.eventCoroutine());
    }
}
