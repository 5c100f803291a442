/*
 * A click that passes the start check plays two dialogues, with the sock talking in the first and
 * standing in the second. It then sets both characters to idle and sets the result condition.
 */
using System.Collections;
using UnityEngine;

public class talkSockNeedBellEvent : EventEditor
{
    private Sock sock;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(43);
        sock = GetComponent<Sock>();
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
        sock.Talk();
        yield return startDialogue(0);
        sock.Stand();
        yield return startDialogue(1);
        hoyeonController.Idle();
        sock.Idle();
        setResultCondition();
    }
}
