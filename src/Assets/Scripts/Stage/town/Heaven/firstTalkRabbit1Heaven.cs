/*
 * Plays a six-line exchange in which the GreenRabbits rabbit and the player take turns. The rabbit
 * talks in even-numbered dialogues and the player in odd-numbered ones, and each speaker returns
 * to stand before the other talks. The result condition is set after both characters go idle.
 */
using System.Collections;
using UnityEngine;

public class firstTalkRabbit1Heaven : EventEditor
{
    private GreenRabbits rabbit;
    // Start is called before the first frame update
    void Start()
    {
        setEventId(209);
        rabbit = GetComponent<GreenRabbits>();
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
        hoyeonController.Stand();
        rabbit.Talk();
        yield return startDialogue(0);
        rabbit.Stand();
        hoyeonController.Talk();
        yield return startDialogue(1);
        hoyeonController.Stand();
        rabbit.Talk();
        yield return startDialogue(2);
        rabbit.Stand();
        hoyeonController.Talk();
        yield return startDialogue(3);
        hoyeonController.Stand();
        rabbit.Talk();
        yield return startDialogue(4);
        rabbit.Stand();
        hoyeonController.Talk();
        yield return startDialogue(5);
        hoyeonController.Idle();
        rabbit.Idle();
        setResultCondition();
    }
}
