/*
 * Starts the simple dialogue event with id 7 on a click, but only when its start check passes.
 */
using UnityEngine;

public class afterDeadFlowerEvent : SimpleDialogueEventEditor
{
    void Awake()
    {
        setEventId(7);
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
