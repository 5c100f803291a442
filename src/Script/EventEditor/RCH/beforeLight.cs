/*
 * Uses event id 153; a click starts the event only if checkStartCondition passes.
 */
using UnityEngine;


public class beforeLight : SimpleDialogueEventEditor
{



    void Start()
    {
        setEventId(153);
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
