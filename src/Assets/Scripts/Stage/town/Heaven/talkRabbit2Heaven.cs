/*
 * After a click that passes the start check, runs the base simple dialogue with the GreenRabbits
 * rabbit talking. When the dialogue finishes, it sets the rabbit to idle and sets the result
 * condition.
 */
using System.Collections;
using UnityEngine;

public class talkRabbit2Heaven : SimpleDialogueEventEditor
{

    private GreenRabbits rabbit;
    // Start is called before the first frame update
    void Start()
    {
        setEventId(214);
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
        rabbit.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        rabbit.Idle();
        setResultCondition();
    }
}
