/*
 * Runs the first talk with the dragon on click once the start condition holds. Hoyeon and the
 * dragon alternate across four dialogues before the result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkDragonEvent : EventEditor
{
    Dragon dragon;


    void Start()
    {
        setEventId(30);

        dragon = GetComponent<Dragon>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.startTalk();
        yield return startDialogue(0);
        hoyeonController.endTalk();

        dragon.Talk();
        yield return startDialogue(1);
        dragon.Stand();

        hoyeonController.startTalk();
        yield return startDialogue(2);
        hoyeonController.endTalk();

        dragon.Talk();
        // With no Stand after this line, the dragon goes straight from talking to Idle.
        yield return startDialogue(3);

        dragon.Idle();

        setResultCondition();
    }
}
