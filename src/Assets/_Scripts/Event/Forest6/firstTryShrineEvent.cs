/*
 * Before any yield, sets the result condition and clears blockMoveStage.forest2_block. Under a
 * fade it then plays a sound and a line that ends by itself, fades back in, and plays the player's
 * follow-up line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTryShrineEvent : EventEditor
{
    private AudioSource firstTryShrineSE;

    private void Start()
    {
        setEventId(14);
        firstTryShrineSE = GetComponent<AudioSource>();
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
        setResultCondition();
        blockMoveStage.forest2_block = false;

        loadFadeScreen();
        fadeScreen.fadeOut(3f);
        yield return new WaitForSeconds(1f);
        effectManager.playSE(firstTryShrineSE);
        // This line is started without a yield, so it runs alongside the waits that follow. fadeIn
        // comes 3.2 s after fadeOut(3f) began (1 + 1 + 1.2).
        StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(eventData.dialogueId[0], 1f));
        yield return new WaitForSeconds(1f);
        updateEndDial();
        hoyeonController.Stand();
        yield return new WaitForSeconds(1.2f);
        fadeScreen.fadeIn();

        yield return new WaitForSeconds(0.6f);
        yield return startDialogue(1);

        hoyeonController.Idle();
    }
}
