/*
 * A clicked dialogue event whose eventCoroutine override only forwards to the base coroutine, so
 * it behaves exactly like the inherited dialogue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class treeTown10 : SimpleDialogueEventEditor {
    
    void Start () {

        setEventId(115);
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
