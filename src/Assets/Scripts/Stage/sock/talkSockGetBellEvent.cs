/*
 * Runs the sock conversation in which the player gets the bell. Dialogues 0 to 6 play with
 * alternating sock and player poses; the cloud image appears after dialogue 0 and the bell image
 * after dialogue 2.
 */
using System.Collections;
using UnityEngine;

public class talkSockGetBellEvent : EventEditor
{
    private Sock sock;
    public GameObject cloudObj;

    private AudioSource getBellSE;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(53);
        sock = GetComponent<Sock>();
        getBellSE = GetComponent<AudioSource>();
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
        loadFadeScreen();
        hoyeonController.Stand();
        sock.Talk();
        yield return startDialogue(0);
        sock.Stand();
        yield return StartCoroutine(uiManager.showImageUICoroutine("cloud"));

        hoyeonController.Talk();
        yield return startDialogue(1);
        hoyeonController.Stand();
        sock.Talk();
        yield return startDialogue(2);
        sock.Stand();
        yield return StartCoroutine(uiManager.showImageUICoroutine("bell"));

        hoyeonController.startAstonish();
        yield return startDialogue(3);
        hoyeonController.endAstonish();
        sock.Laugh();
        yield return startDialogue(4);
        hoyeonController.Laugh();
        yield return startDialogue(5);
        hoyeonController.Stand();
        yield return startDialogue(6);
        hoyeonController.Idle();
        sock.Idle();

        // During the 1.5 second fade out, the bell sound plays at 0.3 s and cloudObj turns on at
        // 0.6 s, so the change happens while the fade is still running.
        fadeScreen.fadeOut(1.5f);
        yield return new WaitForSeconds(0.3f);
        effectManager.playSE(getBellSE);
        yield return new WaitForSeconds(0.3f);
        cloudObj.SetActive(true);
        yield return new WaitForSeconds(0.8f);
        // The result condition is set just before the fade in, 1.4 s (0.3 + 0.3 + 0.8) after the
        // fade out began.
        setResultCondition();
        fadeScreen.fadeIn();
    }
}
