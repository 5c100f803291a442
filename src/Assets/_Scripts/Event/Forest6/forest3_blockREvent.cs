/*
 * Click-triggered base dialogue event with id 28, set in Start. While the pointer is over the
 * object, OnMouseOver calls effectManager.setMousePortal.
 */
using UnityEngine;

public class forest3_blockREvent : SimpleDialogueEventEditor
{
    private void Start()
    {
        setEventId(28);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        StartCoroutine(startEvent());
    }

    public override void OnMouseOver()
    {
        effectManager.setMousePortal();
    }
}
