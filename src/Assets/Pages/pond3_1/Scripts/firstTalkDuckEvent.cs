/*
 * Runs the first duck conversation on click when the start condition holds: the duck, Hoyeon and
 * the duck speak in turn, then both go idle and the result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class firstTalkDuckEvent : EventEditor
{
    Duck duck;

    void Start()
    {
        setEventId(17);

        duck = GetComponent<Duck>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();
        duck.Talk();
        yield return startDialogue(0);
        duck.Stand();
        hoyeonController.Talk();
        yield return startDialogue(1);
        hoyeonController.Stand();
        duck.Talk();
        // The duck's talk pose stays on until Idle replaces it.
        yield return startDialogue(2);

        duck.Idle();
        hoyeonController.Idle();

        setResultCondition();
    }
}
