/*
 * Plays a click-started exchange between hoyeonController and the sock. eventCoroutine sets poses
 * before each of dialogue steps 0 to 10 and switches the sock to Laugh twice, then idles both and
 * calls setResultCondition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkSockNeedBellEvent : EventEditor
{
    private Sock sock;

    private void Start()
    {
        setEventId(42);
        sock = this.GetComponent<Sock>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        // hoyeonController talks first in this exchange, while the sock stands.
        sock.Stand();
        hoyeonController.startTalk();

        yield return startDialogue(0);

        hoyeonController.Stand();
        sock.Talk();

        yield return startDialogue(1);

        sock.Stand();
        hoyeonController.startTalk();

        yield return startDialogue(2);

        hoyeonController.Stand();
        sock.Talk();

        yield return startDialogue(3);

        sock.Laugh();

        // Steps 4 and 5 run back to back, so the Laugh pose set above covers both.
        yield return startDialogue(4);
        yield return startDialogue(5);

        sock.Talk();

        yield return startDialogue(6);

        sock.Stand();
        hoyeonController.startTalk();

        yield return startDialogue(7);

        hoyeonController.Stand();
        sock.Talk();

        yield return startDialogue(8);

        sock.Laugh();

        yield return startDialogue(9);
        yield return startDialogue(10);

        hoyeonController.Idle();
        sock.Idle();
        setResultCondition();
    }
}
