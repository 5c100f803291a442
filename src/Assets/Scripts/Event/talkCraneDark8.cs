/*
 * Click-started dark-stage crane talk built on SimpleDialogueEventEditor. The crane talks during
 * the base dialogue and then goes idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCraneDark8 : SimpleDialogueEventEditor
{
    private Crane_dark8 crane;

    void Start()
    {
        setEventId(191);

        crane = GetComponent<Crane_dark8>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        crane.Talk();

        yield return StartCoroutine(base.eventCoroutine());
        crane.Idle();
    }
}
