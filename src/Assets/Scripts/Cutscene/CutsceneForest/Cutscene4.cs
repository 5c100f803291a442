/*
 * Plays a forest cutscene as five shots in sequence. cutsceneCoroutine activates each csObj, waits
 * for its matching cutscene4_x coroutine, then deactivates it, so only one shot is visible at a
 * time. Inside the shots, frog songs and bell rings are started without waiting, so they overlap
 * the fixed delays, and dragonMove prefabs are spawned at set moments. The waits total 25.7 s (4 +
 * 5.4 + 5.7 + 4.9 + 5.7), and Start destroys the object after cutsceneTerm.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cutscene4 : CutsceneEffect
{
    public GameObject csObj4_1;
    public GameObject csObj4_2;
    public GameObject csObj4_3;
    public GameObject csObj4_4;
    public GameObject csObj4_5;

    public GameObject dragonMove1;
    public GameObject dragonMove2;

    public Frog frog1;
    public Frog frog2;
    public Frog frog3;
    public Frog frog4;
    public Magpie magpie;
    public MagpieParent parent;
    public Bell bell;
    public Carp    carp;

    void Start()
    {
        // These coroutines and the frog and bell coroutines below all belong to this component, so
        // they stop when Destroy fires. cutsceneTerm therefore needs to be at least 25.7 s for
        // every shot to finish.
        StartCoroutine(cutsceneCoroutine());
        Destroy(gameObject, cutsceneTerm);
    }

    public IEnumerator cutsceneCoroutine()
    {
        csObj4_1.SetActive(true);
        yield return StartCoroutine(cutscene4_1());
        csObj4_1.SetActive(false);

        csObj4_2.SetActive(true);
        yield return StartCoroutine(cutscene4_2());
        csObj4_2.SetActive(false);

        csObj4_3.SetActive(true);
        yield return StartCoroutine(cutscene4_3());
        csObj4_3.SetActive(false);


        csObj4_4.SetActive(true);
        yield return StartCoroutine(cutscene4_4());
        csObj4_4.SetActive(false);

        csObj4_5.SetActive(true);
        yield return StartCoroutine(cutscene4_5());
        // This extra 0.5 s keeps the last shot visible after cutscene4_5 returns.
        yield return new WaitForSeconds(0.5f);
        csObj4_5.SetActive(false);
    }

    public IEnumerator cutscene4_1()
    {
        // The first shot only holds for 4 s.
        yield return new WaitForSeconds(4f);
    }


    public IEnumerator cutscene4_2()
    {
        yield return new WaitForSeconds(0.2f);
        // Timeline: frog2 at 0.2 s, frog3 at 0.9, frog1 at 1.4, frog2 at 1.8, dragonMove1 at 2.1,
        // then frog2 at 2.6, frog3 at 2.9, frog1 at 3.7 and frog2 at 4.4. The shot ends at 5.4 s.
        StartCoroutine(frog2.singCoroutine());

        yield return new WaitForSeconds(0.7f);
        StartCoroutine(frog3.singCoroutine());
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(frog1.singCoroutine());
        yield return new WaitForSeconds(0.4f);
        StartCoroutine(frog2.singCoroutine());

        yield return new WaitForSeconds(0.3f);
        Instantiate(dragonMove1);
        yield return new WaitForSeconds(0.5f);

        StartCoroutine(frog2.singCoroutine());

        yield return new WaitForSeconds(0.3f);
        StartCoroutine(frog3.singCoroutine());
        yield return new WaitForSeconds(0.8f);
        StartCoroutine(frog1.singCoroutine());
        yield return new WaitForSeconds(0.7f);
        StartCoroutine(frog2.singCoroutine());

        yield return new WaitForSeconds(1f);
    }

    public IEnumerator cutscene4_3()
    {
        yield return new WaitForSeconds(0.3f);
        // Frog4 sings at 0.3, 1.5 and 2.7 s, dragonMove1 appears at 2.9 s, frog4 sings again at
        // 3.9 s, and the shot ends at 5.7 s.
        StartCoroutine(frog4.singCoroutine());

        yield return new WaitForSeconds(1.2f);
        StartCoroutine(frog4.singCoroutine());
        yield return new WaitForSeconds(1.2f);
        StartCoroutine(frog4.singCoroutine());

        yield return new WaitForSeconds(0.2f);
        Instantiate(dragonMove1);
        yield return new WaitForSeconds(1f);
        
        StartCoroutine(frog4.singCoroutine());
        yield return new WaitForSeconds(1.8f);
    }


    public IEnumerator cutscene4_4()
    {
        yield return new WaitForSeconds(0.3f);
        // The bell rings at 0.3, 2.2 and 3.4 s, with dragonMove2 spawned at 1.0 s. The shot ends
        // at 4.9 s.
        StartCoroutine(bell.bellRingCoroutine());

        yield return new WaitForSeconds(0.7f);
        Instantiate(dragonMove2);

        yield return new WaitForSeconds(1.2f);
        StartCoroutine(bell.bellRingCoroutine());
        yield return new WaitForSeconds(1.2f);
        StartCoroutine(bell.bellRingCoroutine());

        yield return new WaitForSeconds(1.5f);
    }

    public IEnumerator cutscene4_5()
    {
        // Called as soon as the last shot starts, with dragonMove1 following 1.2 s later.
        carp.Smoke_Hoe();

        yield return new WaitForSeconds(1.2f);
        Instantiate(dragonMove1);

        yield return new WaitForSeconds(4f);
    }
}
