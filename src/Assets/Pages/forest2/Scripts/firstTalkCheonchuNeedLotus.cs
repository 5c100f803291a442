/*
 * Plays a five-line exchange between the player character and the Cheonchu on this object when it
 * is clicked. The result condition is set at the very start, before any dialogue. Both characters
 * return to Idle after the last line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkCheonchuNeedLotus : EventEditor
{

    Cheonchu cheonchu;

    void Start()
    {
        setEventId(148);

        cheonchu = GetComponent<Cheonchu>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        // Placed before the first yield, so this runs before dialogue 0 is shown.
        setResultCondition();

        hoyeonController.Stand();
        cheonchu.Stand();

        cheonchu.Talk();
        yield return startDialogue(0);
        cheonchu.Stand();

        hoyeonController.Talk();
        yield return startDialogue(1);
        hoyeonController.Stand();

        cheonchu.Smile();
        yield return startDialogue(2);
        cheonchu.Stand();

        hoyeonController.Stand();
        yield return startDialogue(3);

        hoyeonController.Smile();
        yield return startDialogue(4);

        hoyeonController.Idle();
        cheonchu.Idle();
    }
}
