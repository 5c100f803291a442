/*
 * Before the sock, a click that passes the start check plays a pick-up, one dialogue in the flower
 * talk pose, a put-away and a three-second rabbit growl.
 */
using System.Collections;
using UnityEngine;

public class talkRabbitBeforeSockEvent : EventEditor
{
    private Rabbit rabbit;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(35);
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
        hoyeonController.Flower_Talk();
        yield return startDialogue(0);
        hoyeonController.Flower_Stand();
        yield return new WaitForSeconds(0.5f);
        hoyeonController.PutAway();
        yield return new WaitForSeconds(1.5f);
        rabbit.Growl();
        yield return new WaitForSeconds(3f);
        rabbit.Idle();
        hoyeonController.Idle();
        // The result condition is set last, after both characters have returned to idle.
        setResultCondition();
    }
}
