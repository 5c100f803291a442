/*
 * Click-triggered base dialogue event with id 29, set in Awake. While the pointer is over the
 * object, OnMouseOver calls effectManager.setMousePortal.
 */
using UnityEngine;

public class forest3_blockLEvent : SimpleDialogueEventEditor
{
    private void Awake()
    {
        setEventId(29);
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
