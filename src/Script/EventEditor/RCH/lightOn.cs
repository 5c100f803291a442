/*
 * Uses event id 154. After a click that passes checkStartCondition, the event calls
 * setResultCondition, hides maskObj, sets stage28_dark2.dark2LightOn to true and
 * blockMoveStage.darkness2_block to false, then waits 0.75 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lightOn : EventEditor
{
    public  GameObject maskObj;

    void Start()
    {
        setEventId(154);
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
        setResultCondition();
        maskObj.SetActive(false);
        stage28_dark2.dark2LightOn = true;
        blockMoveStage.darkness2_block = false;
        yield return new WaitForSeconds(0.75f);
    }
}
