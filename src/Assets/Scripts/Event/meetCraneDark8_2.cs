/*
 * Click-started talk with the dark-stage crane. Hoyeon and the crane trade four lines (0 to 3),
 * then the results are applied and meetCraneDark8_3 runs inline as the continuation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class meetCraneDark8_2 : EventEditor
{
    private Crane_dark8 crane;

    /// <summary>
    /// Assigned as a reference rather than found with GetComponent.
    /// </summary>
    public meetCraneDark8_3 nextEvent;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(193);

        crane = GetComponent<Crane_dark8>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        crane.Stand();
        hoyeonController.Talk();
        yield return startDialogue(0);

        hoyeonController.Stand();
        crane.Talk();
        yield return startDialogue(1);
        yield return startDialogue(2);

        crane.Stand();
        hoyeonController.Talk();
        yield return startDialogue(3);
        hoyeonController.Stand();

        // Results are in place before the next event's coroutine begins.
        setResultCondition();

        //다음 이벤트 시작
        yield return StartCoroutine(nextEvent.eventCoroutine());
    }
}
