/*
 * Click-started talk between the cloud and Hoyeon riding the dragon. Five lines alternate between
 * the speakers, each speaker's pose is set before its line, and the result conditions are applied
 * at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cloudOver : EventEditor
{
    private Cloud cloud;

    public GameObject hoyeon_onDragonObj;
    private Hoyeon_onDragon hoyeon_onDragon;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(208);

        cloud = GetComponent<Cloud>();
        // hoyeon_onDragonObj must be assigned before Start runs, since its component is read here.
        hoyeon_onDragon = hoyeon_onDragonObj.GetComponent<Hoyeon_onDragon>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        // The rider's poses are driven here instead of hoyeonController's.
        hoyeon_onDragon.OnDragon_Stand();
        cloud.Stand();

        cloud.Talk();
        yield return startDialogue(0);

        cloud.Stand();
        hoyeon_onDragon.Talk();
        yield return startDialogue(1);

        hoyeon_onDragon.Stand();
        cloud.Talk();
        yield return startDialogue(2);

        cloud.Stand();
        hoyeon_onDragon.Astonish();
        yield return startDialogue(3);

        cloud.Smile();
        yield return startDialogue(4);

        cloud.Idle();
        hoyeon_onDragon.Idle();

        setResultCondition();
    }
}
