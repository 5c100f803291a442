/*
 * Plays a click-started conversation between hoyeonController and the sock. eventCoroutine
 * alternates which of the two talks, waits on dialogue steps 0 to 7 in order, then idles both and
 * calls setResultCondition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkSockEvent : EventEditor
{
    private Sock sock;

    private void Start()
    {
        setEventId(40);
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
        hoyeonController.Stand();
        sock.Talk();

        yield return startDialogue(0);

        // During step 1 the sock greets with Hello instead of Talk.
        sock.Hello();

        yield return startDialogue(1);

        sock.Stand();
        hoyeonController.startTalk();

        yield return startDialogue(2);

        hoyeonController.Stand();
        sock.Talk();

        yield return startDialogue(3);

        sock.Stand();
        hoyeonController.startTalk();

        yield return startDialogue(4);

        hoyeonController.Stand();
        sock.Talk();

        yield return startDialogue(5);

        sock.Stand();
        hoyeonController.startTalk();

        yield return startDialogue(6);

        // Step 7 runs with neither character in a talking pose.
        hoyeonController.Stand();

        yield return startDialogue(7);

        hoyeonController.Idle();
        sock.Idle();
        setResultCondition();
    }
}
