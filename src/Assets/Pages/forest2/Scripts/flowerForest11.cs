/*
 * Starts the inherited simple dialogue for event 147 when the object is clicked and
 * checkStartCondition passes.
 */
using UnityEngine;

public class flowerForest11 : SimpleDialogueEventEditor
{
    void Start()
    {
        setEventId(147);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }
}
