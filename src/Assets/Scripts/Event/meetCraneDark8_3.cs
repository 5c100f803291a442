/*
 * Continuation with no click handler of its own. It applies its results first, then plays crane
 * lines and shows the "goldLotus" image. It ends with Hoyeon astonished and a last crane line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class meetCraneDark8_3 : EventEditor
{
    private Crane_dark8 crane;

    void Start()
    {
        setEventId(194);

        crane = GetComponent<Crane_dark8>();
    }

    public override IEnumerator eventCoroutine()
    {
        setResultCondition();

        crane.Talk();
        yield return startDialogue(0);
        crane.Stand();
        yield return startDialogue(1);

        crane.Talk();
        yield return startDialogue(2);
        crane.Stand();

        yield return new WaitForSeconds(0.5f);
        // The sequence waits for the image coroutine to finish before dialogue 3.
        yield return StartCoroutine(uiManager.showImageUICoroutine("goldLotus"));

        hoyeonController.startAstonish();
        yield return startDialogue(3);
        hoyeonController.Stand();

        crane.Talk();
        yield return startDialogue(4);
        crane.Idle();
        hoyeonController.Idle();
    }
}
