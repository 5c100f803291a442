/*
 * A click that passes the start check runs the inherited dialogue event.
 */
using UnityEngine;

public class treeTown3 : SimpleDialogueEventEditor {

    void Start() {

        setEventId(84);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }
}
