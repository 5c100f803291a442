/*
 * Hides the back button, then after 0.1 seconds calls setBgm(9) and hands over to the base stage
 * start coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stage13_town2_1 : stageEditor
{
    public override IEnumerator StartStageCoroutine()
    {
        uiManager.setBackActive(false);
        yield return new WaitForSeconds(0.1f);
        setBgm(9);

        yield return StartCoroutine(base.StartStageCoroutine());
    }
}
