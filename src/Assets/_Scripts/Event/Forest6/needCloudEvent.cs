/*
 * Plays the cloud scene when this object is clicked. eventCoroutine mixes dialogue steps 0 to 4
 * with an image UI and fixed delays, then idles the cloud and the Hoyeon_onDragon character and
 * calls setResultCondition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class needCloudEvent : EventEditor
{
    private Cloud cloud;
    public GameObject hoyeon_onDragonObj;
    private Hoyeon_onDragon hoyeon_onDragon;

    private void Start()
    {
        setEventId(61);
        cloud = this.GetComponent<Cloud>();
        hoyeon_onDragon = hoyeon_onDragonObj.GetComponent<Hoyeon_onDragon>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        cloud.Stand();
        hoyeon_onDragon.Talk();
        yield return startDialogue(0);
        hoyeon_onDragon.Stand();
        cloud.Smile();
        yield return startDialogue(1);
        cloud.Stand();
        // Waits for the "cloud" image UI coroutine to finish before the astonished reaction and
        // step 2.
        yield return StartCoroutine(uiManager.showImageUICoroutine("cloud"));
        hoyeon_onDragon.Astonish();
        yield return startDialogue(2);
        // Pan starts 0.75 s after step 2 ends and has 2 s to play before step 3 opens.
        yield return new WaitForSeconds(0.75f);
        cloud.Pan();
        yield return new WaitForSeconds(2f);
        yield return startDialogue(3);
        cloud.Stand();
        hoyeon_onDragon.OnDragon_Talk();
        yield return startDialogue(4);
        hoyeon_onDragon.OnDragon_Stand();

        hoyeon_onDragon.OnDragon_Idle();
        cloud.Idle();
        setResultCondition();
    }
}
