/*
 * Plays a five-part rabbit conversation after the sock, on a click that passes the start check.
 * The player switches between talk, stand and astonish poses between dialogues, and the rabbit
 * growls for three seconds before dialogue 3.
 */
using System.Collections;
using UnityEngine;

public class talkRabbitAfterSockEvent : EventEditor
{
    private Rabbit rabbit;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(36);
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
        hoyeonController.Talk();
        yield return startDialogue(0);
        hoyeonController.Stand();
        hoyeonController.startAstonish();
        yield return startDialogue(1);
        hoyeonController.endAstonish();
        hoyeonController.Talk();
        yield return startDialogue(2);
        hoyeonController.Stand();
        rabbit.Growl();
        yield return new WaitForSeconds(3);
        yield return startDialogue(3);
        hoyeonController.Talk();
        yield return startDialogue(4);
        hoyeonController.Idle();
        rabbit.Idle();
        // The result condition is set only after every dialogue has run and both characters have
        // returned to idle.
        setResultCondition();
    }
}
