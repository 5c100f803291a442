/*
 * Plays a one-off farewell scene: the fish jumps, a dialogue line closes by itself, a blue bird
 * effect and the bird are spawned with a sound, and Hoyeon reacts with astonishment before going
 * idle.
 */
using System.Collections;
using UnityEngine;

public class byeFishEvent : EventEditor
{
    public GameObject byeFish; // 파랑새 fx
    public GameObject bird; // 파랑새 
    public bubble bubble;

    public AudioSource helloFishSE1;
    public AudioSource byeFishSE;

    void Awake()
    {
        setEventId(9);
    }

    public override IEnumerator startEvent()
    {
        // If setGameStartEvent returns false, the scene is skipped and setGameActive is never
        // called.
        if (!gameManager.setGameStartEvent())
        {
            yield break;
        }
        yield return StartCoroutine(eventCoroutine());
        gameManager.setGameActive();
    }
    public override IEnumerator eventCoroutine()
    {
        setResultCondition();
        hoyeonController.Stand();
        effectManager.playSE(helloFishSE1);
        bubble.startFishJump();
        bubble.setBubbleOff();
        // The dialogue is started without waiting, so the spawns 0.25 seconds later happen while
        // it is still showing.
        StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(eventData.dialogueId[0], 0.5f));
        yield return new WaitForSeconds(0.25f);
        Instantiate(byeFish);
        Instantiate(bird);
        effectManager.playSE(byeFishSE);
        yield return new WaitForSeconds(0.35f);
        hoyeonController.startAstonish();
        yield return new WaitForSeconds(1f);
        hoyeonController.endAstonish();
        yield return new WaitForSeconds(0.2f);
        hoyeonController.Idle();
    }
}
