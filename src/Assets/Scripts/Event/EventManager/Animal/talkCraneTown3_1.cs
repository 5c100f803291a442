/*
 * After checkStartCondition passes, a click holds the Crane_town3 component in Talk while the
 * inherited dialogue coroutine runs, then returns it to Idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCraneTown3_1 : SimpleDialogueEventEditor {

    Crane_town3 crane;

    void Start() {

        setEventId(81);
        crane = GetComponent<Crane_town3>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        crane.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        crane.Idle();
    }
}
