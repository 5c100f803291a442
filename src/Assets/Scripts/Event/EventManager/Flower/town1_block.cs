/*
 * Once checkStartCondition returns true, a click runs the inherited dialogue event.
 */
using UnityEngine;

public class town1_block : SimpleDialogueEventEditor {

    void Start() {

        setEventId(225);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }
}
