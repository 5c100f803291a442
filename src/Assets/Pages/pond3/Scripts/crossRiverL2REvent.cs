/*
 * Runs a click-triggered river crossing offered by the Duck on this object. After the Duck's line,
 * a choice UI is shown, and a polling coroutine waits for HandleChoice to store a yes or a no. A
 * no ends the event with both characters back at Idle. A yes fades out, plays the attached
 * AudioSource, moves both characters to the right, fades in, sets forest3_blockL, clears
 * forest3_blockR and sets the result condition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class crossRiverL2REvent : EventEditor
{
    Duck duck;
    enum choiceCrossRiver { yes, no, none };
    choiceCrossRiver choice = choiceCrossRiver.none;
    AudioSource crossRiverSE;

    void Start()
    {
        setEventId(18);

        duck = GetComponent<Duck>();
        crossRiverSE = GetComponent<AudioSource>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
        // Clears any answer left from an earlier crossing so the wait loop needs a fresh yes or
        // no.
        choice = choiceCrossRiver.none;
    }

    /// <summary>
    /// Index 0 becomes yes, 1 becomes no, and any other value leaves none, so polling goes on.
    /// </summary>
    public void HandleChoice(int pos)
    {
        if (pos == 0)
            choice = choiceCrossRiver.yes;
        else if (pos == 1)
            choice = choiceCrossRiver.no;
        else
            choice = choiceCrossRiver.none;
    }

    public override IEnumerator eventCoroutine()
    {
        loadFadeScreen();
        hoyeonController.Stand();
        duck.Talk();
        yield return startDialogue(0);
        duck.Stand();

        loadChoiceUI();
        // Registering HandleChoice here matters because the wait loop ends only after that
        // callback writes an answer.
        ChoiceUI.choiceHandler += HandleChoice;
        yield return StartCoroutine(WaitForChoiceCoroutine());


        if (choice == choiceCrossRiver.no)
        {
            hoyeonController.Idle();
            duck.Idle();
            yield break;
        }

        // The sound plays once fadeScreen.fadeOutTime has passed; the characters move 0.4 s later
        // and the fade-in starts after another 0.4 s.
        fadeScreen.fadeOut(2.0f);
        yield return new WaitForSeconds(fadeScreen.fadeOutTime);
        effectManager.playSE(crossRiverSE);
        yield return new WaitForSeconds(0.4f);

        duck.crossRiverL2R();
        hoyeonController.crossRiverRight();
        choice = choiceCrossRiver.none;
        yield return new WaitForSeconds(0.4f);

        fadeScreen.fadeIn();
        yield return new WaitForSeconds(1.0f);

        blockMoveStage.forest3_blockL = true;
        blockMoveStage.forest3_blockR = false;

        setResultCondition();
        hoyeonController.Idle();
        duck.Idle();


    }

    /// <summary>
    /// Polls every 0.3 s, so an answer takes up to 0.3 s to end the wait.
    /// </summary>
    IEnumerator WaitForChoiceCoroutine()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.3f);

            if (choice != choiceCrossRiver.none)
                yield break;
        }
    }
}
