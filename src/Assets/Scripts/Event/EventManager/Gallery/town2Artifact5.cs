/*
 * Once the start check passes, a click plays the base class's dialogue event.
 */
using UnityEngine;

public class town2Artifact5 : SimpleDialogueEventEditor {

    void Start() {

        setEventId(79);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }
}
