/*
 * On a click that passes the start check, the Carp talks for the length of the base class's
 * dialogue coroutine and idles afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCarpBeforeKey : SimpleDialogueEventEditor {

    Carp carp;

    void Start() {

        setEventId(89);
        carp = GetComponent<Carp>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {
        carp.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        carp.Idle();
    }
}
