/*
 * Fades this object's Image alpha by deltaAlpha each frame, toward 0 in fadeIn mode or toward 1 in
 * fadeOut mode, then returns to none. fadeIn and fadeOut only set the mode and Update does the
 * work, so the fade speed depends on the frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class fadeUI : MonoBehaviour
{
    public enum FadeMode { fadeIn, fadeOut, none };
    public FadeMode fadeMode;

    public float deltaAlpha = 0.05f;

    // Update is called once per frame
    void Update()
    {
        updateCol();
    }

    void updateCol()
    {
        if(fadeMode == FadeMode.fadeIn)      // fade In, image disapears
        {
            Color col = this.GetComponent<Image>().color;
            if(col.a <= 0.0f)
            {
                col.a = 0.0f;
                fadeMode = FadeMode.none;
                return;
            }

            // Clamps the last step so alpha does not go below 0; with 0.05 a fade from 1 takes
            // about 20 frames, plus one more to switch to none.
            if (col.a >= deltaAlpha)
                col.a -= deltaAlpha;
            else
                col.a = 0.0f;
            this.gameObject.GetComponent<Image>().color = col;
        }
        else if(fadeMode == FadeMode.fadeOut)                         // fade Out
        {
            Color col = this.GetComponent<Image>().color;
            if (col.a >= 1.0f)
            {
                fadeMode = FadeMode.none;
                return;
            }

            // Same clamp at 1 when fading toward full opacity.
            if (col.a <= 1.0f - deltaAlpha)
                col.a += deltaAlpha;
            else
                col.a = 1.0f;
            this.gameObject.GetComponent<Image>().color = col;
        }
        else
        {
            return;
        }
    }

    public void fadeIn()
    {
        fadeMode = FadeMode.fadeIn;
    }

    public void fadeOut()
    {
        fadeMode = FadeMode.fadeOut;
    }
}
