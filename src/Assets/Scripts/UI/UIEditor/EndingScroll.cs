/*
 * Moves the attached RectTransform upward each frame, from local y -1700 to y 1700, after
 * startScroll is called, then stops and snaps back to the start. Start caches the RectTransform,
 * so startScroll and resetScroll rely on it having run.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndingScroll : MonoBehaviour
{
    private RectTransform tf;
    private enum scrollActive { On, Off };

    private scrollActive active = scrollActive.Off;
    private Vector3 startPos = new Vector3(0.0f, -1700.0f, 0.0f);
    private Vector3 endPos = new Vector3(0.0f, 1700.0f, 0.0f);
    private float dY = 1.0f;

    private float timer = 0.0f;

    // Start is called before the first frame update
    void Start()
    {
        tf = this.GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update()
    {
        updatePos();
    }

    public void startScroll()
    {
        tf.localPosition = startPos;
        active = scrollActive.On;
    }

    public void resetScroll()
    {
        active = scrollActive.Off;
        tf.localPosition = startPos;
    }

    void updatePos()
    {
        if (active == scrollActive.Off) return;

        // Checked before moving, so the final step can pass 1700 slightly before the reset.
        if (tf.localPosition.y >= endPos.y)
        {
            resetScroll();
        }
        else
        {
            tf.Translate(0, dY, 0);
            timer += Time.deltaTime;
        }
    }
}
