/*
 * Plays a Monkey-led conversation that ends with a line from the Duck on another object. A
 * fade-out hides the Monkey's switch to Stand, and the screen fades back in before five dialogue
 * lines. All three characters return to Idle before the result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class duckRequestOver : EventEditor
{
    /// <summary>
    /// Start reads the Duck from this object, so it must be assigned before Start runs.
    /// </summary>
    public GameObject duckObj;
    Duck duck;

    Monkey monkey;

    void Start()
    {
        setEventId(123);

        duck = duckObj.GetComponent<Duck>();
        monkey = GetComponent<Monkey>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        loadFadeScreen();

        hoyeonController.Stand();

        // Stand is applied 1.0 s into the 1.5 s fade-out, and the fade-in starts 0.7 s after that.
        fadeScreen.fadeOut(1.5f);
        yield return new WaitForSeconds(1.0f);

        monkey.Stand();
        yield return new WaitForSeconds(0.7f);

        fadeScreen.fadeIn();
        yield return new WaitForSeconds(1.0f);

        monkey.Talk();
        yield return startDialogue(0);
        monkey.Stand();

        hoyeonController.Talk();
        yield return startDialogue(1);
        hoyeonController.Stand();

        monkey.Talk();
        yield return startDialogue(2);
        monkey.Stand();

        // Dialogue 3 is shown with no pose change.
        yield return startDialogue(3);

        duck.Talk();
        yield return startDialogue(4);

        duck.Idle();
        monkey.Idle();
        hoyeonController.Idle();

        setResultCondition();
    }
}
