/*
 * Plays a duck-and-monkey conversation when this object is clicked and checkStartCondition allows
 * it. eventCoroutine sets each speaker's pose before waiting on each dialogue step, then idles
 * both and calls setResultCondition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkMonkeyEvent : EventEditor
{
    public GameObject duckObj;
    private Duck duck;
    private Monkey monkey;

    private void Start()
    {
        setEventId(20);
        // duckObj must be set in the Inspector, or this call fails.
        duck = duckObj.GetComponent<Duck>();
        monkey = this.GetComponent<Monkey>();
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
        //duck talk

        duck.Talk();
        monkey.Stand();

        yield return startDialogue(0);

        //monkey talk
        //monkey talk animation

        duck.Stand();
        monkey.Talk();

        yield return startDialogue(1);

        monkey.Stand();

        yield return startDialogue(2);

        duck.Idle();
        monkey.Idle();
        setResultCondition();
    }
}
