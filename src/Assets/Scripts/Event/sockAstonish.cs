/*
 * Clicking the sock makes it look astonished and shows the "baby" image. After a 0.5 s wait both
 * characters go idle, and then the results are applied.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sockAstonish : EventEditor
{
    private Sock sock;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(200);

        sock = GetComponent<Sock>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();
        sock.Astonish();
        // No dialogue entry is used here; the image coroutine carries the event.
        yield return StartCoroutine(uiManager.showImageUICoroutine("baby"));

        yield return new WaitForSeconds(0.5f);

        hoyeonController.Idle();
        sock.Idle();
        setResultCondition();
    }
}
