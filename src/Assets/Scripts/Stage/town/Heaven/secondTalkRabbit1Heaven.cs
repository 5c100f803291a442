/*
 * Plays a three-line exchange when the green rabbit is clicked: Hoyeon speaks, then the rabbit,
 * then Hoyeon again. Whoever speaks is set to talk while the other stands.
 */
using System.Collections;
using UnityEngine;

public class secondTalkRabbit1Heaven : EventEditor
{
    private GreenRabbits rabbit;
    // Start is called before the first frame update
    void Start()
    {
        setEventId(210);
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
        rabbit.Stand();
        hoyeonController.Talk();
        yield return startDialogue(0);
        hoyeonController.Stand();
        rabbit.Talk();
        yield return startDialogue(1);
        rabbit.Stand();
        hoyeonController.Talk();
        yield return startDialogue(2);
        hoyeonController.Idle();
        rabbit.Idle();
        // The result condition is set only after all three dialogue lines have finished.
        setResultCondition();
    }
}
