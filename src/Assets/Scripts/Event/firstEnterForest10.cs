/*
 * Scripted meeting with the tiger and the magpie, started by calling startFirstEnterForest10Event
 * rather than by a click. Its results are applied at the very start of the coroutine. Eleven lines
 * (0 to 10) then play while the three characters switch between talking, standing and astonished
 * poses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstEnterForest10 : EventEditor
{
    public GameObject tigerObj;
    public GameObject magpieObj;

    private Tiger tiger;
    private Magpie_forest magpie;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(133);

        tiger = tigerObj.GetComponent<Tiger>();
        magpie = magpieObj.GetComponent<Magpie_forest>();
    }

    public void startFirstEnterForest10Event()
    {
        // Returns without effect when the start conditions fail.
        if (!checkStartCondition()) return;
        // Sets the game active just before startEvent, whose setGameStartEvent check has to
        // succeed for the sequence to run.
        gameManager.setGameActive();
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        // Results are written before any dialogue plays, unlike most events that apply them last.
        setResultCondition();

        yield return new WaitForSeconds(0.2f);
        hoyeonController.Stand();
        tiger.Stand();
        magpie.Stand();

        yield return new WaitForSeconds(1.0f);
        tiger.Talk1();
        hoyeonController.startAstonish();
        yield return startDialogue(0);
        yield return startDialogue(1);
        yield return startDialogue(2);

        tiger.Stand();
        hoyeonController.startAstonish();
        yield return startDialogue(3);

        tiger.Talk2();
        hoyeonController.Stand();
        yield return startDialogue(4);

        tiger.Stand();
        hoyeonController.startAstonish();
        yield return startDialogue(5);

        tiger.Talk1();
        yield return startDialogue(6);

        magpie.Talk();
        yield return startDialogue(7);

        tiger.Stand();
        magpie.Talk();
        hoyeonController.Talk();
        yield return startDialogue(8);

        hoyeonController.Stand();
        yield return startDialogue(9);

        tiger.Talk1();
        yield return startDialogue(10);

        tiger.Idle();
        magpie.Idle();
        hoyeonController.Idle();
    }
}
