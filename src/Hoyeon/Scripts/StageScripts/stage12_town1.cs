/*
 * Stage start that registers this stage and town2_2 with the back button and shows it, then after
 * 0.1 seconds calls setBgm(21) and runs the base start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stage12_town1 : stageEditor
{
    public override IEnumerator StartStageCoroutine()
    {
        uiManager.setBackButton(StageName, stageName.town2_2);
        uiManager.setBackActive(true);

        yield return new WaitForSeconds(0.1f);
        setBgm(21);

        yield return StartCoroutine(base.StartStageCoroutine());
    }
}
