/*
 * Spawns fade overlay prefabs on request and keeps its own object alive across scene loads. Each
 * call makes a new copy of one assigned prefab, and the timed variants pass a duration to the
 * fadeOut or fadeOutSlow component on that copy. stayFadeOut keeps its overlay in fadeOutInstance
 * so that a later endFadeOut can spawn a fade-in and release it; endFadeOut does nothing when no
 * held overlay exists.
 */
using UnityEngine;

public class fadeScreenEffect : MonoBehaviour
{
    public GameObject   fadeInObj;
    public GameObject   fadeOutObj;
    public GameObject   fadeOutSlowObj;
    public GameObject   fadeInWhiteObj;
    public GameObject   fadeOutWhiteObj;
    GameObject          fadeOutInstance;
    public float        fadeOutTime = 0.3f;
    public float        fadeInTime = 0.3f;

    void Start()
    {
        DontDestroyOnLoad(this);
        DontDestroyOnLoad(gameObject);
    }

    public void fadeIn()
    {
        Instantiate(fadeInObj);
    }
    public void fadeOut()
    {
        Instantiate(fadeOutObj);
    }
    public void fadeInWhite()
    {
        Instantiate(fadeInWhiteObj);
    }
    public void fadeOutWhite()
    {
        Instantiate(fadeOutWhiteObj);
    }

    public void fadeOut(float time)
    {
        GameObject obj = Instantiate(fadeOutObj);
        obj.GetComponent<fadeOut>().setFadeTime(time);
    }
    public void fadeOutSlow(float time)
    {
        GameObject obj = Instantiate(fadeOutSlowObj);
        obj.GetComponent<fadeOutSlow>().setFadeTime(time);
    }

    public void stayFadeOut()
    {
        // Keeps only the newest held overlay, so a second call replaces the earlier reference.
        fadeOutInstance = Instantiate(fadeOutObj);
        fadeOutInstance.GetComponent<fadeOut>().setStayFade();
    }
    public void endFadeOut()
    {
        if (fadeOutInstance == null)
            return;
        Instantiate(fadeInObj);
        fadeOutInstance.GetComponent<fadeOut>().endStayFade();
    }

    public void fadeOutWhite(float time)
    {
        GameObject obj = Instantiate(fadeOutWhiteObj);
        obj.GetComponent<fadeOut>().setFadeTime(time);
    }
}
