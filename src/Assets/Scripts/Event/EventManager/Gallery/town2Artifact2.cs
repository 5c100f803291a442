/*
 * Clicking starts the inherited dialogue event, but only after checkStartCondition succeeds.
 */
using UnityEngine;

public class town2Artifact2 : SimpleDialogueEventEditor {

    void Start() {

        setEventId(76);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }
}
