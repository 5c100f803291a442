/*
 * Lowers the SpriteRenderer alpha by deltaAlpha each frame, clamping at zero, then destroys the
 * object 0.3 seconds later; it survives scene loads meanwhile.
 */
using UnityEngine;

public class fadeIn : MonoBehaviour
{
    public float    deltaAlpha = 0.03f;
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        Color tmp = gameObject.GetComponent<SpriteRenderer>().color;
        if (tmp.a <= 0f)
        {
            Destroy(gameObject, 0.3f);
            return;
        }
        // From alpha 1 at 0.03 per frame, alpha reaches 0.01 after 33 frames, and this branch then
        // clamps it to 0.
        if (tmp.a >= deltaAlpha)
        {
            tmp.a -= deltaAlpha;
        }
        else
        {
            tmp.a = 0f;
        }
        gameObject.GetComponent<SpriteRenderer>().color = tmp;
    }
}
