/*
 * Wraps the base simple dialogue with sock animation after a click that passes the start check.
 * The sock talks while the base eventCoroutine runs and goes idle once it finishes.
 */
using System.Collections;
using UnityEngine;

public class talkSockAfterBellEvent : SimpleDialogueEventEditor
{
    private Sock sock;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(54);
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
        sock.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        sock.Idle();
    }
}
