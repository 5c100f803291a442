/*
 * Plays the forest-entry cutscene: Hoyeon stands, the BGM fades in, and three dialogues run with a
 * pick-up and put-away animation around the later two. Then the pond3 move block is lifted and the
 * result condition is set. There is no mouse trigger, so other code must call
 * startFirstEnterForestEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstEnterForestEvent : EventEditor
{
    void Awake()
    {
        setEventId(13);
    }

    public void startFirstEnterForestEvent()
    {
        // Runs before the coroutine starts, and no start-condition check is made here.
        loadManagers();
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();

        yield return new WaitForSeconds(1.0f);
        effectManager.playBgmFadeIn(4);

        hoyeonController.startTalk();
        yield return StartCoroutine(startDialogue(0));

        hoyeonController.PickUp();
        yield return new WaitForSeconds(0.75f);

        hoyeonController.startTalk();
        yield return StartCoroutine(startDialogue(1));

        yield return StartCoroutine(startDialogue(2));

        hoyeonController.endTalk();
        hoyeonController.PutAway();

        yield return new WaitForSeconds(0.75f);
        hoyeonController.Idle();

        blockMoveStage.pond3_block = false;
        setResultCondition();
    }
}
