/*
 * Stage start that waits 0.1 seconds, calls setBgm(6), then runs the shared stageEditor start
 * coroutine to its end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stage11_forest8 : stageEditor
{
    public override IEnumerator StartStageCoroutine()
    {
        yield return new WaitForSeconds(0.1f);
        setBgm(6);

        yield return StartCoroutine(base.StartStageCoroutine());
    }
}
