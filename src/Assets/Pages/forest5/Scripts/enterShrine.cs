/*
 * On click, fades out the background music and asks the StageManager to change stage with forest2
 * and forest9. The StageManager is found on the object tagged gameManager. The cutscene coroutine
 * then stays open for 3.0 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class enterShrine : CutsceneEventEditor
{
    StageManager stageManager;

    void Start()
    {
        setEventId(130);

        stageManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<StageManager>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {

        effectManager.stopBgmFadeOut();
        stageManager.changeStage(stageName.forest2, stageName.forest9);

        yield return new WaitForSeconds(3.0f);
    }

    void initiateEvent()
    {
    }
}
