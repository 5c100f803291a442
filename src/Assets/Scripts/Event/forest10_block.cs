/*
 * Clicking this object plays two Hoyeon lines, the second with the No pose. Hovering over it shows
 * the portal cursor. It sets no result conditions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class forest10_block : EventEditor
{
    // Start is called before the first frame update
    void Start()
    {
        setEventId(224);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    /// <summary>
    /// Replaces the base clickable cursor, while the base OnMouseExit still restores the common
    /// one.
    /// </summary>
    public override void OnMouseOver()
    {
        effectManager.setMousePortal();
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();
        yield return startDialogue(0);
        hoyeonController.No();
        yield return startDialogue(1);
        hoyeonController.Idle();
    }
}
