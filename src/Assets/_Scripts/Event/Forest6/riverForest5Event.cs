/*
 * Click-triggered base dialogue event with id 39. The debug message is logged only after
 * checkStartCondition passes.
 */
using UnityEngine;

public class riverForest5Event : SimpleDialogueEventEditor
{
    private void Start()
    {
        setEventId(39);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        Debug.Log("in riverforest5 - mouseDown");
        StartCoroutine(startEvent());
    }

}
