/*
 * On a click that passes checkStartCondition, the sock speaks dialogue step 0 and hoyeonController
 * step 1, each while the other stands, and then both idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pot8Event : EventEditor
{
    /// <summary>
    /// Must be assigned in the Inspector; Start reads its Sock.
    /// </summary>
    public GameObject sockObj;
    private Sock sock;

    private void Start()
    {
        setEventId(52);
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
        hoyeonController.Stand();
        sock.Talk();

        yield return startDialogue(0);

        sock.Stand();
        hoyeonController.Talk();

        yield return startDialogue(1);

        sock.Idle();
        hoyeonController.Idle();
    }
}
