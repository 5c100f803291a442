/*
 * Has no click handler of its own; talkCarp starts it. It shows one dialogue with the carp and
 * hoyeonController both standing, then idles both.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCarp_2 : EventEditor {

    Carp carp;

    void Start() {

        setEventId(119);
        carp = GetComponent<Carp>();
    }

    public override IEnumerator eventCoroutine() {

        carp.Stand();
        hoyeonController.Stand();

        yield return startDialogue(0);
        carp.Idle();
        hoyeonController.Idle();
    }
}
