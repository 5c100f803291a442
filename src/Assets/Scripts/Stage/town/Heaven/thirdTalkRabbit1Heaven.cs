/*
 * Plays a two-line exchange on click: the rabbit speaks while Hoyeon stands, then Hoyeon speaks
 * while the rabbit stands, and both go idle.
 */
using System.Collections;
using UnityEngine;

public class thirdTalkRabbit1Heaven : EventEditor
{
    private GreenRabbits rabbit;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(211);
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
        hoyeonController.Idle();
        rabbit.Idle();
        // Setting the result condition last means it is set only once both lines have been shown.
        setResultCondition();
    }
}
