/*
 * Shows ending visuals on timers: showScroll activates the scroll object, starts its EndingScroll
 * after 0.1 s and hides it again 114 s later, while showEndingObj shows one of three ending
 * objects for a fixed time. Both are coroutines the caller must start, and the EndingScroll is
 * cached in Start, so any scroll call needs Start to have run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EndingUI : MonoBehaviour
{
    public GameObject endingObj1;
    public GameObject endingObj2;
    public GameObject endingObj3;

    public GameObject maskObj;

    public GameObject scrollObj;
    private EndingScroll scroll;

    // Start is called before the first frame update
    void Start()
    {
        scroll = scrollObj.GetComponent<EndingScroll>();
    }

    public void startScroll()
    {
        scroll.startScroll();
    }

    public IEnumerator showScroll()
    {
        scrollObj.SetActive(true);
        yield return new WaitForSeconds(0.1f);

        scroll.startScroll();

        yield return new WaitForSeconds(114.0f);
        scrollObj.SetActive(false);
    }

    // 1~2: 5s / 3~: 8s
    public IEnumerator showEndingObj(int i)
    {
        // Any value other than 1 or 2, such as 0 or 4, shows endingObj3 for 8 s.
        if (i == 1)
        {
            endingObj1.SetActive(true);
            yield return new WaitForSeconds(5.0f);
            endingObj1.SetActive(false);
        }
        else if(i == 2)
        {
            endingObj2.SetActive(true);
            yield return new WaitForSeconds(5.0f);
            endingObj2.SetActive(false);
        }
        else
        {
            endingObj3.SetActive(true);
            yield return new WaitForSeconds(8.0f);
            endingObj3.SetActive(false);
        }
    }

}
