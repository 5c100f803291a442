/*
 * Wraps the base dialogue for id 49 with the sock from the public sockObj. The sock is set to Talk
 * before base.eventCoroutine and to Idle only after that coroutine has finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pot6Event : SimpleDialogueEventEditor
{

    public GameObject sockObj;
    private Sock sock;

    private void Start()
    {
        setEventId(49);
        sock = sockObj.GetComponent<Sock>();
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
