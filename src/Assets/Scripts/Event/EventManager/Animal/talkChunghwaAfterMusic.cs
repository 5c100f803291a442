/*
 * After checkStartCondition passes, a click puts Chungwha in Talk, waits for the base class's
 * dialogue coroutine to finish, and then calls Idle on the same component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkChunghwaAfterMusic : SimpleDialogueEventEditor {

    Chungwha chungwha;

    void Start() {

        setEventId(98);
        chungwha = GetComponent<Chungwha>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        chungwha.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        chungwha.Idle();
    }
}
