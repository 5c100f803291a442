/*
 * The monkey on this object throws the peach from peachObj into the water, and peachFallSE plays
 * as it lands. The player is set to Stand during the throw and back to Idle 1.925 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class peachOnWaterEvent : EventEditor
{
    public GameObject peachObj;
    private peach peach;

    private Monkey monkey;

    public AudioSource peachFallSE;

    private void Start()
    {
        setEventId(21);
        peach = peachObj.GetComponent<peach>();
        monkey = this.GetComponent<Monkey>();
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
        //monkey throw peach
        //peach fall water
        hoyeonController.Stand();

        monkey.ThrowPeach();

        // 0.425 s after ThrowPeach, the landing sound and FallWater fire in the same frame.
        yield return new WaitForSeconds(0.425f);
        effectManager.playSE(peachFallSE);
        peach.FallWater();

        yield return new WaitForSeconds(1.5f);
        hoyeonController.Idle();
    }
}
