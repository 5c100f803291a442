/*
 * On click, runs the inherited simple dialogue for event 145 with the Cheonchu in its Talk pose.
 * It yields on the base coroutine, so Idle is set only after that dialogue has finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCheonChu : SimpleDialogueEventEditor
{
    Cheonchu cheonchu;
    void Start()
    {
        setEventId(145);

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
