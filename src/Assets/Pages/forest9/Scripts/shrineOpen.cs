/*
 * On click, fades out the background music and shows one player-character line. It then sets the
 * result condition and asks the StageManager to change stage with forest2 and forest2_2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class shrineOpen : EventEditor
{
    StageManager stageManager;

    void Start()
    {
        setEventId(129);

        stageManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<StageManager>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }
    /// <summary>
    /// Runs eventCoroutine directly, and not at all if gameManager.setGameStartEvent returns false.
    /// </summary>
    public override IEnumerator startEvent()
    {
        if (!gameManager.setGameStartEvent())
            yield break;

        yield return StartCoroutine(eventCoroutine());
    }

    public override IEnumerator eventCoroutine()
    {
        effectManager.stopBgmFadeOut();
        hoyeonController.Stand();
        yield return startDialogue(0);
        hoyeonController.Idle();

        // The result condition is set before the stage change is requested.
        setResultCondition();
        stageManager.changeStage(stageName.forest2, stageName.forest2_2);
    }
}
