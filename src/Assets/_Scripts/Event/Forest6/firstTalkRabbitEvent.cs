/*
 * On a permitted click, records the result condition, makes the rabbit on this object appear and
 * growl on fixed delays, then plays one line with the player controller talking.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkRabbitEvent : EventEditor
{
    private Rabbit rabbit;

    private void Start()
    {
        setEventId(34);
        rabbit = this.GetComponent<Rabbit>();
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
        // Runs before the first yield, so the condition is already set even if the coroutine stops
        // partway.
        setResultCondition();
        hoyeonController.Stand();

        Rabbit.rabbitDown = false;
        rabbit.Appear();
        yield return new WaitForSeconds(2.3f);
        rabbit.Growl();
        yield return new WaitForSeconds(3f);

        hoyeonController.Talk();
        yield return startDialogue(0);
        hoyeonController.Idle();
        rabbit.Idle();
    }
}
