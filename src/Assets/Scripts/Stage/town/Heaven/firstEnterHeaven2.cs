/*
 * Fades out the current music, starts a new track, moves the camera, and sets the result condition
 * after five seconds. It is started by the public startFirstEnterHeaven2Event, which skips any
 * start check.
 */
using System.Collections;
using UnityEngine;

public class firstEnterHeaven2 : EventEditor
{
    public CameraControl camera;
    // Start is called before the first frame update
    void Start()
    {
        setEventId(228);
    }

    public void startFirstEnterHeaven2Event()
    {
        StartCoroutine(startEvent());
    }
    public override IEnumerator eventCoroutine()
    {
        effectManager.stopBgmFadeOutFast();
        yield return new WaitForSeconds(1.0f);

        effectManager.playBgm(19);
        yield return new WaitForSeconds(0.5f);
        camera.Move(0f, -260f, 50f);
        yield return new WaitForSeconds(5.0f);
        setResultCondition();
    }
}
