/*
 * Starts the inherited simple dialogue for event 27 when the object is clicked and
 * checkStartCondition passes.
 */
using UnityEngine;

public class cantGetPeachEvent : SimpleDialogueEventEditor
{
    void Start()
    {
        setEventId(27);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }
}
