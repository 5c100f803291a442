/*
 * Click-started talk with three cranes, each read from its own GameObject. Background music fades
 * out at the start and fades back in at the end. In between, thirteen lines (0 to 12) play:
 * whoever speaks is set to Talk and the others go back to Stand. Result conditions are applied
 * last.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkCraneAfterDark : EventEditor
{
    public GameObject crane1Obj;
    public GameObject crane2Obj;
    public GameObject crane3Obj;

    private Crane_forest7 crane1;
    private Crane_forest7 crane2;
    private Crane_forest7 crane3;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(203);

        crane1 = crane1Obj.GetComponent<Crane_forest7>();
        crane2 = crane2Obj.GetComponent<Crane_forest7>();
        crane3 = crane3Obj.GetComponent<Crane_forest7>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        crane1.Stand();
        crane2.Stand();
        crane3.Stand();

        // Music stays off from here until playBgmFadeIn after the last line.
        effectManager.stopBgmFadeOut();

        crane2.Talk();
        yield return startDialogue(0);

        crane2.Stand();
        hoyeonController.Astonish();
        yield return startDialogue(1);

        hoyeonController.Stand();
        yield return startDialogue(2);

        hoyeonController.Talk();
        yield return startDialogue(3);

        hoyeonController.Stand();
        // All three cranes talk together during dialogue 4.
        crane1.Talk();
        crane2.Talk();
        crane3.Talk();
        yield return startDialogue(4);

        crane2.Stand();
        crane3.Stand();
        // crane1 keeps its Talk pose alone for dialogue 5.
        yield return startDialogue(5);

        crane1.Stand();
        hoyeonController.Talk();
        yield return startDialogue(6);

        hoyeonController.Stand();
        yield return startDialogue(7);

        crane2.Talk();
        yield return startDialogue(8);

        crane2.Stand();
        crane3.Talk();
        yield return startDialogue(9);

        crane3.Stand();
        hoyeonController.Astonish();
        yield return startDialogue(10);

        hoyeonController.Stand();
        crane2.Talk();
        yield return startDialogue(11);

        crane2.Stand();
        crane1.Talk();
        yield return startDialogue(12);

        crane1.Stand();
        // Music resumes before everyone returns to idle.
        effectManager.playBgmFadeIn();
        hoyeonController.Idle();
        crane1.Idle();
        crane2.Idle();
        crane3.Idle();

        setResultCondition();
    }
}
