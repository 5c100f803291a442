/*
 * Clicking starts the inherited dialogue event after checkStartCondition succeeds.
 */
using UnityEngine;

public class riverTown1 : SimpleDialogueEventEditor {

    void Start() {

        setEventId(71);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }
}
