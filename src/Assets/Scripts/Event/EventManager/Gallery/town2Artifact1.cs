/*
 * A click that passes the start check plays the base class's dialogue event.
 */
using UnityEngine;

public class town2Artifact1 : SimpleDialogueEventEditor {

    void Start() {

        setEventId(75);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }
}
