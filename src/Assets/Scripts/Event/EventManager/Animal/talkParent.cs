/*
 * On a click that passes the start check, MagpieParent holds its talk pose while the base class's
 * dialogue coroutine runs, then switches back to Idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkParent : SimpleDialogueEventEditor {

    MagpieParent parent;

    void Start() {

        setEventId(113);
        parent = GetComponent<MagpieParent>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        parent.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        parent.Idle();
    }
}
