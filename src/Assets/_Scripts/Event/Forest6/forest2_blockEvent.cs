/*
 * Click-triggered base dialogue event with id 16, set in Awake. While the pointer is over the
 * object, OnMouseOver calls effectManager.setMousePortal.
 */
using UnityEngine;

public class forest2_blockEvent : SimpleDialogueEventEditor
{
    private void Awake()
    {
        setEventId(16);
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
