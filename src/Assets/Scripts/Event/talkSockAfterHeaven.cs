/*
 * Click-started three-line talk between Hoyeon and the sock. It ends with both laughing on the
 * last line and then idling, and sets no result conditions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkSockAfterHeaven : EventEditor
{
    private Sock sock;

    // Start is called before the first frame update
    void Start()

    {
        setEventId(202);

        sock = GetComponent<Sock>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();

        sock.Talk();
        yield return startDialogue(0);

        sock.Stand();
        hoyeonController.Talk();
        yield return startDialogue(1);

        // Both laugh together through dialogue 2.
        sock.Laugh();
        hoyeonController.Laugh();
        yield return startDialogue(2);

        hoyeonController.Idle();
        sock.Idle();
    }
}
