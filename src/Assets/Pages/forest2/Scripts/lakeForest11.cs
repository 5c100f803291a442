/*
 * Starts the inherited simple dialogue for event 146 when the object is clicked and
 * checkStartCondition passes.
 */
using UnityEngine;

public class lakeForest11 : SimpleDialogueEventEditor
{
    void Start()
    {
        setEventId(146);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

}
