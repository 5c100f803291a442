/*
 * Runs event 226 when startFirstEnterDarkEvent is called. It calls setResultCondition first, moves
 * the camera after 1 s, then plays background music 15 after another 3.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstEnterDark : EventEditor
{
    public CameraControl camera;

    void Start()
    {
        setEventId(226);
    }

    public void startFirstEnterDarkEvent()
    {
        StartCoroutine(startEvent());
    }
    public override IEnumerator eventCoroutine()
    {
        setResultCondition();

        yield return new WaitForSeconds(1f);
        camera.Move(0f, -190f, 60f);
        yield return new WaitForSeconds(3.5f);
        effectManager.playBgm(15);

    }
}
