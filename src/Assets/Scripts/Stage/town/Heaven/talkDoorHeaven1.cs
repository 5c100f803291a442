/*
 * Shows the door's simple dialogue on a click that passes the start check. Hover handling stops
 * once heaven1_lastDoor reports the door open.
 */
using UnityEngine;

public class talkDoorHeaven1 : SimpleDialogueEventEditor
{
    private heaven1_lastDoor door;
    void Start()
    {
        setEventId(217);
        door = GetComponent<heaven1_lastDoor>();
    }

    public override void OnMouseOver()
    {
        if (door.isOpen)
        {
            return;
        }
        base.OnMouseOver();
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
