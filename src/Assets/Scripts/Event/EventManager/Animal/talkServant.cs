using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs a clicked conversation with the HorseServant. hoyeonController speaks first; after a
/// 0.2-second pause the servant's thinking line is shown through the auto-ending dialogue with
/// 1.8f. updateEndDial is then called before the final dialogue and setResultCondition.
/// </summary>
public class talkServant : EventEditor {

    HorseServant servant;

    void Start() {

        setEventId(87);
        servant = GetComponent<HorseServant>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        servant.Stand();
        hoyeonController.Talk();
        yield return startDialogue(0);

        hoyeonController.Stand();
        servant.Think();

        yield return new WaitForSeconds(0.2f);
        yield return StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(eventData.dialogueId[1], 1.8f));

        updateEndDial();
        yield return startDialogue(2);

        servant.Idle();
        hoyeonController.Idle();
        setResultCondition();
    }
}
