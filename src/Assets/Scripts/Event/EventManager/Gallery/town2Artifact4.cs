/*
 * A click that passes checkStartCondition runs the inherited dialogue event.
 */
using UnityEngine;

public class town2Artifact4 : SimpleDialogueEventEditor {

    void Start() {

        setEventId(78);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }
}
