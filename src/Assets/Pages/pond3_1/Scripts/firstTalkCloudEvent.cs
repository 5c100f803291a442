/*
 * Runs the first conversation with the cloud when it is clicked and the start condition holds. The
 * cloud and the dragon-riding Hoyeon take turns through five dialogues, with animation pauses and
 * two BGM changes. Then both return to idle and the result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkCloudEvent : EventEditor
{
    Cloud cloud;
    public GameObject hoyeon_onDragonObj;
    Hoyeon_onDragon hoyeon_onDragon;

    void Start()
    {
        setEventId(60);

        cloud = GetComponent<Cloud>();
        // hoyeon_onDragonObj must be assigned in the Inspector, or this lookup fails.
        hoyeon_onDragon = hoyeon_onDragonObj.GetComponent<Hoyeon_onDragon>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeon_onDragon.OnDragon_Stand();
        cloud.Stand();

        cloud.Talk();
        yield return startDialogue(0);
        cloud.Stand();

        // Not yielded, so the music change runs while dialogue 1 plays.
        StartCoroutine(effectManager.changeBgmCoroutine(3));
        hoyeon_onDragon.Talk();
        yield return startDialogue(1);
        hoyeon_onDragon.PickUp();
        // Waits for the pick-up animation before the cloud answers.
        yield return new WaitForSeconds(1.5f);
        
        cloud.Talk();
        yield return startDialogue(2);
        cloud.Stand();

        yield return new WaitForSeconds(0.5f);

        hoyeon_onDragon.PutAway();
        yield return new WaitForSeconds(1.5f);

        hoyeon_onDragon.OnDragon_Talk();
        yield return startDialogue(3);
        hoyeon_onDragon.OnDragon_Stand();
        StartCoroutine(effectManager.changeBgmCoroutine(6));

        cloud.Talk();
        yield return startDialogue(4);
        cloud.Stand();

        hoyeon_onDragon.OnDragon_Idle();
        cloud.Idle();

        setResultCondition();
    }
}
