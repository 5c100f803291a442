/*
 * Registers this stage and town2_1 with the back button and shows it, then after 0.1 seconds calls
 * setBgm(10) and runs the base start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stage16_town5 : stageEditor
{
    public override IEnumerator StartStageCoroutine()
    {
        uiManager.setBackButton(StageName, stageName.town2_1);
        uiManager.setBackActive(true);
        yield return new WaitForSeconds(0.1f);
        setBgm(10);

        yield return StartCoroutine(base.StartStageCoroutine());

    }
}
