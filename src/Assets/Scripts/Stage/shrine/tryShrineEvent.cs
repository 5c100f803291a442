/*
 * Starts the simple dialogue event with id 15 on a click, but only when its start check passes.
 */
using UnityEngine;

public class tryShrineEvent : SimpleDialogueEventEditor
{
    void Awake()
    {
        setEventId(15);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        StartCoroutine(startEvent());
    }
}
