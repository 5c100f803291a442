/*
 * Clicking the tiger plays one intro line, applies this event's results and then runs the first
 * quiz question inline.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstStartTigerQuiz : EventEditor
{
    public GameObject magpieObj;

    private Tiger tiger;
    private Magpie_forest magpie;

    private tigerQuiz1 nextEvent;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(134);

        tiger = GetComponent<Tiger>();
        magpie = magpieObj.GetComponent<Magpie_forest>();

        // tigerQuiz1 has to sit on the same GameObject, because it is found with GetComponent.
        nextEvent = GetComponent<tigerQuiz1>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();
        tiger.Talk1();
        yield return startDialogue(0);

        setResultCondition();

        // The quiz coroutine runs directly, not through its startEvent. So the game-state lock and
        // the final setGameActive come only from this event's own startEvent.
        yield return StartCoroutine(nextEvent.eventCoroutine());
    }
}
