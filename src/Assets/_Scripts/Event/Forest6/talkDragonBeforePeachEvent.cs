/*
 * Dialogue with the dragon before the peach, for id 31. The Dragon on this object is set to Talk
 * while the base dialogue runs and to Idle afterwards, and no result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkDragonBeforePeachEvent : SimpleDialogueEventEditor
{
    private Dragon dragon;

    private void Start()
    {
        setEventId(31);
        dragon = this.GetComponent<Dragon>();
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
        dragon.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        dragon.Idle();
    }
}
