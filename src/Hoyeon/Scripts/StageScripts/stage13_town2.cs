/*
 * Starts town2 by calling gameManager.setGameInSystem, hiding the back button and calling
 * setBgm(9); which branch follows depends on the firstEnterTown2 trigger flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stage13_town2 : stageEditor
{
    public GameObject firstEnterTown2;

    public override IEnumerator StartStageCoroutine()
    {
        gameManager.setGameInSystem();
        uiManager.setBackActive(false);

        setBgm(9);

        // Flag already set: the portals are activated after 0.2 seconds and the normal base start
        // runs.
        if (triggerManager.getTriggerData("firstEnterTown2").flag)
        {
            yield return new WaitForSeconds(0.2f);
            firstEnterTown2.GetComponent<firstEnterTown2>().activatePortals();
            yield return StartCoroutine(base.StartStageCoroutine());
            yield break;
        }
        // First entry: the base start is skipped, the music fades out, and after 3 seconds the
        // game is set active and the first-entry event begins.
        effectManager.stopBgmFadeOutFast();
        yield return StartCoroutine(firstEnterTown2Coroutine());
    }

    private IEnumerator firstEnterTown2Coroutine()
    {
        yield return new WaitForSeconds(3f);
        gameManager.setGameActive();
        firstEnterTown2.GetComponent<firstEnterTown2>().startFirstEnterTown2Event();

    }
}
