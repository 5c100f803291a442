/*
 * On a click that passes the start check, one time in three it starts the event of the talkCarp_2
 * component on the same object instead of its own dialogue. Its own dialogue keeps the Carp in
 * Talk until the base coroutine ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCarp : SimpleDialogueEventEditor {

    Carp carp;
    talkCarp_2 talkCarp2;

    void Start() {

        setEventId(93);
        carp = GetComponent<Carp>();
        talkCarp2 = GetComponent<talkCarp_2>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        if(!hoyeonTalk()) 
            StartCoroutine(startEvent());
        else 
            StartCoroutine(talkCarp2.startEvent());
    }

    public override IEnumerator eventCoroutine() {

        carp.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        carp.Idle();

    }

    bool hoyeonTalk() {

        // Random.Range(0, 3) returns 0, 1 or 2, so only a 0 sends the click to talkCarp_2.
        int n = Random.Range(0, 3);
        if (n != 0)
            return false;

        else
            return true;
    }
}
