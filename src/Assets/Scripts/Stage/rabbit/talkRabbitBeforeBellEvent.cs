/*
 * Before the bell, a click that passes the start check plays a pick-up, one talking dialogue, a
 * put-away and a three-second rabbit growl, then returns both characters to idle.
 */
using System.Collections;
using UnityEngine;

public class talkRabbitBeforeBellEvent : EventEditor
{
    private Rabbit rabbit;

    void Start()
    {
        setEventId(117);
        rabbit = GetComponent<Rabbit>();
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
        hoyeonController.PickUp();
        yield return new WaitForSeconds(0.75f);
        hoyeonController.startTalk();
        yield return startDialogue(0);
        hoyeonController.endTalk();
        yield return new WaitForSeconds(0.5f);
        hoyeonController.PutAway();
        yield return new WaitForSeconds(1.5f);
        rabbit.Growl();
        yield return new WaitForSeconds(3f);
        rabbit.Idle();
        // No setResultCondition call appears in this coroutine, so this event sets no result when
        // it ends.
        hoyeonController.Idle();
    }
}
