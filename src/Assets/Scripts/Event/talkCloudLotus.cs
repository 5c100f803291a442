using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCloudLotus : EventEditor
{
    private Cloud cloud;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(207);

        cloud = GetComponent<Cloud>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();
        // Smile and Talk both serve as speaking poses for the cloud.
        cloud.Smile();
        yield return startDialogue(0);

        cloud.Stand();
        hoyeonController.Talk();
        yield return startDialogue(1);

        hoyeonController.Stand();
        cloud.Smile();
        yield return startDialogue(2);

        cloud.Stand();
        hoyeonController.Astonish();
        yield return startDialogue(3);

        hoyeonController.Talk();
        yield return startDialogue(4);

        hoyeonController.Stand();
        cloud.Talk();
        yield return startDialogue(5);

        cloud.Stand();
        hoyeonController.Talk();
        yield return startDialogue(6);

        hoyeonController.Stand();
        cloud.Smile();
        yield return startDialogue(7);

        cloud.Talk();
        yield return startDialogue(8);

        cloud.Stand();

        yield return new WaitForSeconds(0.5f);
        // Uses the same image key as meetCraneDark8_3.
        yield return StartCoroutine(uiManager.showImageUICoroutine("goldLotus"));

        cloud.Pan();
        // Pan gets 2 s before dialogue 9 starts.
        yield return new WaitForSeconds(2.0f);
        yield return startDialogue(9);

        cloud.Stand();
        hoyeonController.Astonish();
        yield return startDialogue(10);

        cloud.Talk();
        yield return startDialogue(11);

        cloud.Stand();
        hoyeonController.Talk();
        yield return startDialogue(12);

        hoyeonController.Stand();
        cloud.Smile();
        yield return startDialogue(13);

        cloud.Idle();
        hoyeonController.Idle();

        setResultCondition();
    }
}
