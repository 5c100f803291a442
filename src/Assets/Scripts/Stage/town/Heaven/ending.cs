/*
 * Plays the final scene and hands off to the game manager's ending. startEvent puts the game into
 * event mode without any check and runs eventCoroutine. That coroutine plays dialogues 0 to 6 with
 * blossom and plain poses and turns on flowerObj after the put-down animation. It then fades out,
 * changes the music and starts both gameManager.endingCoroutine and the cutscene.
 */
using System.Collections;
using UnityEngine;

public class ending : CutsceneEventEditor
{
    public GameObject flowerObj;

    void Start()
    {
        setEventId(219);
    }

    public override IEnumerator startEvent()
    {
        gameManager.setGameEvent();
        yield return StartCoroutine(eventCoroutine());
    }

    public override IEnumerator eventCoroutine()
    {
        loadFadeScreen();
        loadCutscene();

        effectManager.playBgm(20);

        yield return new WaitForSeconds(2.0f);

        hoyeonController.Blossom_Stand();
        yield return startDialogue(0);

        hoyeonController.Blossom_Talk();
        yield return startDialogue(1);

        yield return new WaitForSeconds(0.5f);

        hoyeonController.Blossom_TalkToFlower();
        yield return startDialogue(2);

        hoyeonController.Blossom_Stand();
        yield return new WaitForSeconds(0.5f);

        hoyeonController.PutDown();
        yield return new WaitForSeconds(4.5f);

        flowerObj.SetActive(true);
        yield return new WaitForSeconds(3.5f);

        hoyeonController.Talk();
        yield return startDialogue(3);

        hoyeonController.Stand();
        yield return new WaitForSeconds(0.75f);

        yield return startDialogue(4);
        hoyeonController.Talk();
        yield return startDialogue(5);
        hoyeonController.Smile();
        yield return startDialogue(6);

        yield return new WaitForSeconds(2.5f);

        // The 15 second slow fade keeps running through the next 5 seconds of waits and the music
        // fade out.
        fadeScreen.fadeOutSlow(15f);

        yield return new WaitForSeconds(2.5f);

        effectManager.stopBgmFadeOut();

        yield return new WaitForSeconds(2.5f);

        effectManager.playBgm(23);
        effectManager.muteSE();

        // Neither coroutine is awaited; both start in the same frame, and eventCoroutine then
        // returns at once.
        StartCoroutine(gameManager.endingCoroutine());

        StartCoroutine(playCutscene());

    }
}
