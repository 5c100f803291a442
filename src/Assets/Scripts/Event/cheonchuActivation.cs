/*
 * Click-started event. Once its start conditions pass, Cheonchu speaks one line, a magic sound and
 * animation play, and the screen fades to white. During the fade move_dark1Obj is switched on, the
 * screen fades back, and the result conditions are applied.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cheonchuActivation : EventEditor
{
    private Cheonchu cheonchu;

    public GameObject move_dark1Obj;

    private AudioSource magicSE;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(144);

        cheonchu = GetComponent<Cheonchu>();

        magicSE = GetComponent<AudioSource>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        // fadeScreen is fetched here because the fade calls further down use it.
        loadFadeScreen();

        hoyeonController.Stand();
        cheonchu.Talk();
        yield return startDialogue(0);

        cheonchu.Stand();
        yield return new WaitForSeconds(0.75f);
        effectManager.playSE(magicSE);

        cheonchu.Magic();

        // The two waits add up to a 0.9 s pause after Magic before the fade starts.
        yield return new WaitForSeconds(0.3f);
        yield return new WaitForSeconds(0.6f);
        //화면 밝아짐
        fadeScreen.fadeOutWhite(3.0f);

        // This is 1.5 s into the 3 s fade, so the object is enabled before the screen comes back.
        yield return new WaitForSeconds(1.5f);
        move_dark1Obj.SetActive(true);

        cheonchu.Idle();
        hoyeonController.Idle();

        yield return new WaitForSeconds(1.7f);
        //화면 돌아옴.
        fadeScreen.fadeInWhite();

        yield return new WaitForSeconds(0.5f);

        // Results are applied only after the whole sequence has finished.
        setResultCondition();
    }
}
