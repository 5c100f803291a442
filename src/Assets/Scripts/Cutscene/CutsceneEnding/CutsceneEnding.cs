/*
 * Plays the ending cutscene as thirteen timed shots. After a 15 s wait, cutsceneCoroutine runs
 * scene1 through scene13 in order, each waiting for the previous one to finish. Each shot
 * activates its entry in scenes, triggers character animations or spawns prefabs at fixed delays,
 * then deactivates it, so scenes needs at least 13 entries. Start also schedules destruction after
 * cutsceneTerm, and that stops every coroutine this component owns. If cutsceneTerm is shorter
 * than the total run, the sequence is cut off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CutsceneEnding : CutsceneEffect
{
    public GameObject[] scenes;
    public GameObject fadeScreenObj;

    public Hoyeon hoyeon1;
    public GameObject helloFish;
    public GameObject byeFish;
    public endingBubble bubble;

    public GameObject peach;

    public Hoyeon hoyeon3;
    public RabbitEnding rabbit;

    public Crane_town3 crane;

    public Hoyeon hoyeon6;
    public GameObject sock;

    public Hoyeon hoyeon7;
    public Cheonchu cheonchu;
    public GameObject fog;

    public Frog frog1;
    public Frog frog2;
    public Frog frog3;

    public Tiger tiger;


    public Cloud cloud;
    public Hoyeon_onDragon hoyeon12;

    fadeScreenEffect fadeScreen;
    void Start()
    {
        fadeScreen = fadeScreenObj.GetComponent<fadeScreenEffect>();
        StartCoroutine(cutsceneCoroutine());
        // The waits add up to about 134.65 s: 15 before the first shot, then 9.5, 9.25, 10.5, 8,
        // 8, 9.2, 9, 8, 9, 9.1, 9 and 9.1 s for the shots, and 12 s for the last one.
        Destroy(gameObject, cutsceneTerm);
    }

    public IEnumerator cutsceneCoroutine()
    {
        yield return new WaitForSeconds(15f);
        yield return StartCoroutine(scene1());
        yield return StartCoroutine(scene2());
        yield return StartCoroutine(scene3());

        yield return StartCoroutine(scene4());
        yield return StartCoroutine(scene5());
        yield return StartCoroutine(scene6());

        yield return StartCoroutine(scene7());
        yield return StartCoroutine(scene8());
        yield return StartCoroutine(scene9());

        yield return StartCoroutine(scene10());
        yield return StartCoroutine(scene11());
        yield return StartCoroutine(scene12());

        yield return StartCoroutine(scene13());


    }

    public IEnumerator scene1()
    {
        scenes[0].SetActive(true);

        yield return new WaitForSeconds(4f);


        // Three fish jumps 0.5 s apart start at 4 s, each followed 0.25 s later by a spawned fish:
        // hello, hello, then bye.
        bubble.fishJump();


        yield return new WaitForSeconds(0.25f);
        hoyeon1.Smile();
        Instantiate(helloFish);
        yield return new WaitForSeconds(0.25f);
        bubble.fishJump();

        yield return new WaitForSeconds(0.25f);
        Instantiate(helloFish);
        yield return new WaitForSeconds(0.25f);
        bubble.fishJump();

        yield return new WaitForSeconds(0.25f);
        Instantiate(byeFish);
        yield return new WaitForSeconds(0.5f);
        // The astonished reaction comes 0.5 s after the bye fish, and the shot closes 3.5 s later,
        // at 9.5 s.
        hoyeon1.Astonish();


        yield return new WaitForSeconds(3.5f);
        scenes[0].SetActive(false);
    }



    public IEnumerator scene2()
    {
        scenes[1].SetActive(true);

        yield return new WaitForSeconds(3f);



        yield return new WaitForSeconds(0.25f);
        // The peach disappears 3.25 s into the shot, which ends 6 s later.
        peach.SetActive(false);


        yield return new WaitForSeconds(6f);
        scenes[1].SetActive(false);

    }

    public IEnumerator scene3()
    {
        scenes[2].SetActive(true);


        yield return new WaitForSeconds(2f);
        // Rabbit and Hoyeon alternate every 2 s: growl at 2 s, No at 4 s, growl at 6 s, Yes at 8
        // s.
        rabbit.Growl();

        yield return new WaitForSeconds(2f);
        hoyeon3.No();

        yield return new WaitForSeconds(2f);
        rabbit.Growl();


        yield return new WaitForSeconds(2f);
        hoyeon3.Yes();

        yield return new WaitForSeconds(2.5f);
        scenes[2].SetActive(false);
    }

    public IEnumerator scene4()
    {
        scenes[3].SetActive(true);

        yield return new WaitForSeconds(4f);
        crane.Talk();
        yield return new WaitForSeconds(4f);

        scenes[3].SetActive(false);
    }

    public IEnumerator scene5()
    {
        scenes[4].SetActive(true);

        yield return new WaitForSeconds(8f);

        scenes[4].SetActive(false);
    }

    public IEnumerator scene6()
    {
        scenes[5].SetActive(true);

        yield return new WaitForSeconds(3f);

        // The sock prefab is spawned at 3 s, and Hoyeon reacts 2.2 s later, at 5.2 s.
        Instantiate(sock);
        yield return new WaitForSeconds(2.2f);
        hoyeon6.Astonish();

        yield return new WaitForSeconds(4f);

        scenes[5].SetActive(false);
    }
    public IEnumerator scene7()
    {
        scenes[6].SetActive(true);

        yield return new WaitForSeconds(2f);
        cheonchu.Smile();
        hoyeon7.Yes();


        yield return new WaitForSeconds(1.5f);
        cheonchu.Magic();
        hoyeon7.Magic();

        yield return new WaitForSeconds(0.5f);
        // The white fade-out starts at 4 s, with 1.8 passed to the overlay's setFadeTime. The fog
        // is hidden at 5 s, between this fade-out and the white fade-in at 6 s.
        fadeScreen.fadeOutWhite(1.8f);

        yield return new WaitForSeconds(1f);
        fog.SetActive(false);

        yield return new WaitForSeconds(1f);
        fadeScreen.fadeInWhite();
        cheonchu.Smile();
        hoyeon7.Laugh();


        yield return new WaitForSeconds(3f);


        scenes[6].SetActive(false);
    }

    public IEnumerator scene8()
    {
        scenes[7].SetActive(true);

        yield return new WaitForSeconds(8f);

        scenes[7].SetActive(false);
    }

    public IEnumerator scene9()
    {
        scenes[8].SetActive(true);

        yield return new WaitForSeconds(1.5f);
        // Frog songs are started without waiting, so they overlap the delays. Frog1 sings at 1.5 s
        // and again at 7.5 s, frog2 at 3.5 s and frog3 at 5.5 s.
        StartCoroutine(frog1.singCoroutine());
        yield return new WaitForSeconds(2f);
        StartCoroutine(frog2.singCoroutine());
        yield return new WaitForSeconds(2f);
        StartCoroutine(frog3.singCoroutine());
        yield return new WaitForSeconds(2f);
        StartCoroutine(frog1.singCoroutine());
        yield return new WaitForSeconds(1.5f);

        scenes[8].SetActive(false);
    }

    public IEnumerator scene10()
    {
        scenes[9].SetActive(true);

        yield return new WaitForSeconds(0.1f);
        // Tiger fetches its Animators only in Start, so a call made before that has run would find
        // them unset. The 0.1 s wait after activating the shot gives Start time to run.
        tiger.Talk2();
        yield return new WaitForSeconds(4f);

        // Change comes 4 s after Talk2 and leaves 5 s before the shot closes.
        tiger.Change();
        yield return new WaitForSeconds(5f);

        scenes[9].SetActive(false);
    }

    public IEnumerator scene11()
    {
        scenes[10].SetActive(true);

        yield return new WaitForSeconds(9f);

        scenes[10].SetActive(false);
    }


    public IEnumerator scene12()
    {
        scenes[11].SetActive(true);
        yield return new WaitForSeconds(0.1f);
        // Cloud smiles at 1.1 s and pans at 4.1 s. Both characters smile together at 6.1 s, and
        // the shot closes at 9.1 s.
        hoyeon12.Stand();

        yield return new WaitForSeconds(1f);
        cloud.Smile();
        yield return new WaitForSeconds(3f);
        cloud.Pan();
        yield return new WaitForSeconds(2f);

        cloud.Smile();
        hoyeon12.Smile();

        yield return new WaitForSeconds(3f);

        scenes[11].SetActive(false);
    }

    public IEnumerator scene13()
    {
        scenes[12].SetActive(true);

        // The final shot stays up for 12 s.
        yield return new WaitForSeconds(12f);

        scenes[12].SetActive(false);

    }


}
