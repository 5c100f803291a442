/*
 * On a click that passes the start check, the Magpie component holds its talk pose for the length
 * of the inherited dialogue coroutine, then returns to Idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkMagpieTown9 : SimpleDialogueEventEditor {

    Magpie magpie;

    void Start() {

        setEventId(112);
        magpie = GetComponent<Magpie>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        magpie.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        magpie.Idle();
    }
}
