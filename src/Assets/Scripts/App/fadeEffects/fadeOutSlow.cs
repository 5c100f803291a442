/*
 * Makes the sprite transparent on Start, then raises its alpha by 0.02 per frame, reaching one
 * after 50 frames. Once opaque, it waits fadeTime and destroys the object unless setStayFade has
 * been called; in that case endStayFade must destroy it. The object persists across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fadeOutSlow : MonoBehaviour
{
    bool _endUpdate = false;
    bool _stayFaded = false;
    float deltaAlpha = 0.02f;
    float fadeTime = 0.2f;
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        setTransparent();
    }

    void Update()
    {
        Color tmp = gameObject.GetComponent<SpriteRenderer>().color;
        if (tmp.a >= 1f)
        {
            // The first frame at full opacity sets _endUpdate and starts stayFaded; later frames
            // return here, so it runs only once.
            if (_endUpdate)
                return;
            _endUpdate = true;
            StartCoroutine(stayFaded());
            return;
        }
        if (tmp.a <= 1f - deltaAlpha)
        {
            tmp.a += deltaAlpha;
        }
        else
        {
            tmp.a = 1f;
        }
        gameObject.GetComponent<SpriteRenderer>().color = tmp;

    }
    public void setStayFade()
    {
        _stayFaded = true;
    }
    public void endStayFade()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Only affects the hold if set before alpha reaches one, since the wait reads fadeTime when
    /// stayFaded starts.
    /// </summary>
    public void setFadeTime(float t)
    {
        fadeTime = t;
    }

    void setTransparent()
    {
        Color tmp = gameObject.GetComponent<SpriteRenderer>().color;
        tmp.a = 0f;
        gameObject.GetComponent<SpriteRenderer>().color = tmp;

    }
    IEnumerator stayFaded()
    {
        yield return new WaitForSeconds(fadeTime);
        if (!_stayFaded)
            Destroy(gameObject);
    }
}
