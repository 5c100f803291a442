/*
 * After the start check passes, a click either changes the stage from town2_1 to town2_gallery,
 * one time in three, or shows a single dialogue. In the dialogue case, control is handed back
 * through setGameActive instead of setResultCondition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class town2Artifact3 : EventEditor {

    StageManager stageManager;

    void Start() {

        setEventId(77);
        loadManagers();
        stageManager = GM.GetComponent<StageManager>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        if(checkRandomEnterGallery())
            stageManager.changeStage(stageName.town2_1, stageName.town2_gallery);
        else
            StartCoroutine(startEvent());
    }

    public override IEnumerator startEvent() {
        // Only setGameStartEvent runs before the coroutine; when it returns false, nothing else
        // happens.
        if (!gameManager.setGameStartEvent())
            yield break;

        yield return StartCoroutine(eventCoroutine());
    }

    public override IEnumerator eventCoroutine() {

        hoyeonController.Stand();
        yield return startDialogue(0);
        hoyeonController.Idle();

        yield return new WaitForSeconds(0.5f);
        gameManager.setGameActive();
    }

    bool checkRandomEnterGallery() {

        // Random.Range with int arguments excludes the upper bound, so n is 0, 1 or 2, and only 0
        // enters the gallery.
        int n = Random.Range(0, 3);
        if (n == 0)
            return true;

        return false;
    }
}
