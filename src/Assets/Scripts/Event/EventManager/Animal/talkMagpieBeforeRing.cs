/*
 * On a click that passes the start check, the magpie talks through dialogue 0. Then the snakeObj
 * prefab is spawned, and the second dialogue id is shown through
 * dialogueManager.showDialogueAutoEndCoroutine with 1.5f. After that, both characters idle and
 * setResultCondition is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkMagpieBeforeRing : EventEditor {

    Magpie magpie;

    public GameObject snakeObj;

    void Start() {

        setEventId(110);
        magpie = GetComponent<Magpie>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        hoyeonController.Stand();
        magpie.Talk();

        yield return startDialogue(0);
        magpie.Stand();

        Instantiate(snakeObj);
        yield return StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(eventData.dialogueId[1], 1.5f));

        magpie.Idle();
        hoyeonController.Idle();

        setResultCondition();
    }
}
