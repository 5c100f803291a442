/*
 * Once checkStartCondition returns true, a click plays the base dialogue event.
 */
using UnityEngine;

public class treeTown1 : SimpleDialogueEventEditor {

    void Start() {

        setEventId(72);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }
}
