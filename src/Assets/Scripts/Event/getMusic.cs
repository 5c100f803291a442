/*
 * Event 107: clicking, when the start condition holds, loads the cutscene and fade screen, sets
 * the result condition right away, then plays the frog song. The three sing coroutines are started
 * without waiting, 0.8 s apart: frog2 at 1.5 s, frog3 at 2.3 s and frog1 at 3.1 s. BGM 13 starts
 * at 5.1 s with sound effects ducked. The cutscene is awaited before the BGM fades out and ducking
 * ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class getMusic : CutsceneEventEditor {

    public Frog frog1;
    public Frog frog2;
    public Frog frog3;

	void Start()
	{
		setEventId(107);
	}

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        initiateEvent();
        hoyeonController.Stand();
        setResultCondition();
        yield return new WaitForSeconds(1.5f);
        StartCoroutine(frog2.singCoroutine());
        yield return new WaitForSeconds(0.8f);
        StartCoroutine(frog3.singCoroutine());
        yield return new WaitForSeconds(0.8f);
        StartCoroutine(frog1.singCoroutine());
        yield return new WaitForSeconds(2f);
        effectManager.playBgm(13);
        effectManager.duckSE();
        yield return StartCoroutine(playCutscene());
        effectManager.stopBgmFadeOut();
        effectManager.duckSEOver();
        hoyeonController.Idle();
        yield return new WaitForSeconds(1.0f);
    }

    private void initiateEvent()
    {
        loadCutscene();
        loadFadeScreen();
    }

}
