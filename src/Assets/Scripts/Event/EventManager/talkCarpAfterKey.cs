/*
 * After checkStartCondition passes, a click keeps the Carp component in Talk while the inherited
 * dialogue coroutine runs, then sets it to Idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCarpAfterKey : SimpleDialogueEventEditor {

    Carp carp;

    void Start() {

        setEventId(91);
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
