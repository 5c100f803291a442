/*
 * A clicked dialogue event whose eventCoroutine override just waits on the base coroutine, so it
 * plays the inherited dialogue unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkBellBeforeRing : SimpleDialogueEventEditor {

    void Start() {

        setEventId(109);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        yield return StartCoroutine(base.eventCoroutine());
    }
}
