using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Event 201. Three lines alternating between Hoyeon and the sock. No result condition is set.
/// </summary>
public class talkSockNeedLotus : EventEditor
{
    private Sock sock;


    // Start is called before the first frame update
    void Start()
    {
        setEventId(201);

        sock = GetComponent<Sock>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        sock.Stand();
        hoyeonController.Talk();
        yield return startDialogue(0);

        hoyeonController.Stand();
        sock.Talk();
        yield return startDialogue(1);

        sock.Stand();
        hoyeonController.Talk();
        yield return startDialogue(2);

        // Hoyeon's talk pose is reset to Stand before both go idle.
        hoyeonController.Stand();
        hoyeonController.Idle();
        sock.Idle();
    }

}
