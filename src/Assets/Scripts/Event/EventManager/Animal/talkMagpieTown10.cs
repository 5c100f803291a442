using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs a three-part exchange on click. hoyeonController talks while MagpieParent stands, then they
/// swap for dialogue 1, and dialogue 2 plays with both standing. At the end each character returns
/// to idle and setResultCondition is called.
/// </summary>
public class talkMagpieTown10 : EventEditor {

    MagpieParent parent;

    void Start() {

        setEventId(114);
        parent = GetComponent<MagpieParent>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        parent.Stand();
        hoyeonController.Talk();
        yield return startDialogue(0);

        hoyeonController.Stand();
        parent.Talk();
        yield return startDialogue(1);

        parent.Stand();
        yield return startDialogue(2);

        hoyeonController.Idle();
        parent.Idle();
        setResultCondition();
    }
}
