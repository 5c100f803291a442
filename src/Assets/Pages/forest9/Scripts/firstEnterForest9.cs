/*
 * Runs the first-entry scene for forest9. It starts when startFirstEnterForest9Event is called,
 * not on a click. The game is marked active first. The startEvent override then stops unless
 * gameManager.setGameStartEvent returns true. If it continues, the scene plays two player lines, a
 * white fade, a stage change and a white fade-in, then sets the result condition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstEnterForest9 : EventEditor
{
    StageManager stageManager;

    void Start()
    {
        setEventId(131);

        stageManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<StageManager>();
    }

    public void startFirstEnterForest9Event()
    {
        if (!checkStartCondition())
            return;
        // setGameActive is called before startEvent, so it runs even when setGameStartEvent later
        // refuses the event.
        gameManager.setGameActive();
        StartCoroutine(startEvent());
    }

    /// <summary>
    /// Runs eventCoroutine directly, but only when gameManager.setGameStartEvent returns true.
    /// </summary>
    public override IEnumerator startEvent()
    {
        if (!gameManager.setGameStartEvent())
            yield break;

        yield return StartCoroutine(eventCoroutine());
    }

    public override IEnumerator eventCoroutine()
    {
        loadFadeScreen();

        hoyeonController.Stand();
        yield return new WaitForSeconds(1.5f);

        hoyeonController.Talk();
        yield return startDialogue(0);
        
        hoyeonController.startMagic();
        yield return startDialogue(1);
        yield return new WaitForSeconds(2.0f);

        // The stage changes 0.5 s into the 2.5 s white fade-out; the fade-in starts 2.3 s later,
        // 2.8 s after the fade began.
        fadeScreen.fadeOutWhite(2.5f);
        yield return new WaitForSeconds(0.5f);

        stageManager.changeStage(stageName.forest2_2, stageName.forest9);
        yield return new WaitForSeconds(2.3f);
        
        fadeScreen.fadeInWhite();

        setResultCondition();
    }
}
