/*
 * The monkey's thrown peach lands on the duck. The duck and peach come from the public duckObj and
 * peachObj, and peachFallSE and duckHitSE play on a fixed timeline. Afterwards the duck, the
 * monkey and the player are all set to Idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class peachOverEvent : EventEditor
{
    public GameObject duckObj, peachObj;

    private Monkey monkey;
    private Duck duck;
    private peach peach;

    public AudioSource peachFallSE, duckHitSE;

    private void Start()
    {
        setEventId(23);
        duck = duckObj.GetComponent<Duck>();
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
        //peach fall
        //duck hit

        hoyeonController.Stand();
        duck.Stand();
        monkey.ThrowPeach();

        yield return new WaitForSeconds(0.425f);
        effectManager.playSE(peachFallSE);
        peach.FallDuck();

        // Hit starts in the same frame as FallDuck. duckHitSE plays 0.3 s later, and everything
        // idles 1.925 s after the throw (0.425 + 0.3 + 1.2).
        duck.Hit();

        yield return new WaitForSeconds(0.3f);
        effectManager.playSE(duckHitSE);
        yield return new WaitForSeconds(1.2f);

        duck.Idle();
        monkey.Idle();
        hoyeonController.Idle();
    }
}
