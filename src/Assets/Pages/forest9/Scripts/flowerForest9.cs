using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows two player-character lines on click, switching from Stand to Smile between them. It then
/// returns to Idle and sets the result condition.
/// </summary>
public class flowerForest9 : EventEditor
{
    void Start()
    {
        setEventId(132);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();
        yield return startDialogue(0);
        hoyeonController.Smile();
        yield return startDialogue(1);

        hoyeonController.Idle();

        setResultCondition();
    }
}
