/*
 * Event with no click handler, started from talkHoja1. Hoyeon picks up the flower, talks over two
 * lines and puts it away. Hoyeon then plays No over a third line, with a timed wait for each
 * animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkHoja2 : EventEditor
{
    void Start()
    {
        setEventId(197);
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.PickUp();
        yield return new WaitForSeconds(0.75f);

        hoyeonController.Flower_Talk();
        yield return startDialogue(0);
        yield return startDialogue(1);

        hoyeonController.PutAway();
        yield return new WaitForSeconds(1.5f);

        hoyeonController.No();
        yield return startDialogue(2);

        yield return new WaitForSeconds(0.5f);

        hoyeonController.Idle();
    }
}
