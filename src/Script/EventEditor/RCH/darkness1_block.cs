/*
 * Uses event id 151; a click starts the event only if checkStartCondition passes.
 */
using UnityEngine;

public class darkness1_block : SimpleDialogueEventEditor
{
    
    void Start()
    {
        setEventId(151);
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
