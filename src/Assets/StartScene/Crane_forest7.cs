/*
 * Moves an idle crane straight up or down by a fixed step every frame, reversing and flipping the
 * sprite vertically once 8 seconds have built up. Stand and Talk stop the movement. setCraneOffset
 * gives each numbered crane a different starting phase, so cranes in one scene do not turn
 * together.
 */
using UnityEngine;
 
public class Crane_forest7 : MonoBehaviour
{
    Animator anim;
    private float timer = 0f;

    public enum CraneNumber
    {
        crane1,
        crane2,
        crane3
    }

    public CraneNumber craneNumber;

    public enum CraneMotion
    {
        Idle,
        Stand,
        Talk,
    }
    /// <summary>
    /// This defaults to Idle, so the crane moves from the first frame.
    /// </summary>
    CraneMotion craneMotion;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        setCraneOffset();
    }
    
    // Update is called once per frame
    void Update()
    {
        updatePos();
    }

    public void Idle()
    {
        craneMotion = CraneMotion.Idle;
        anim.Play("crane_stand");
    }
    public void Stand()
    {
        craneMotion = CraneMotion.Stand;
        anim.Play("crane_stand");
    }
    public void Talk()
    {
        craneMotion = CraneMotion.Talk;
        anim.Play("crane_talk");
    }


    float dY = 0.2f;

    void updatePos()
    {
        if (craneMotion != CraneMotion.Idle) 
            return;

        timer += Time.deltaTime;
        // The timer resets to 0 rather than subtracting 8, so the time over 8 seconds is dropped
        // at each reversal.
        if(timer > 8f)
        {
            SpriteRenderer sprite = GetComponent<SpriteRenderer>();
            if (sprite.flipY)
                sprite.flipY = false;
            else
                sprite.flipY = true;
            dY *= -1;
            timer = 0f;
        }

        // The step is per frame rather than per second, so the distance covered between reversals
        // depends on the frame rate.
        transform.Translate(0f, dY, 0f);
    }

    void setCraneOffset()
    {
        // crane2 starts with the timer at 4 and its direction reversed, so it turns after 4
        // seconds. crane3 starts at 6 and turns after 2 seconds. crane1 keeps the full 8 seconds
        // going up.
        if(craneNumber == CraneNumber.crane2)
        {
            timer += 4f;
            dY *= -1f;
        }
        else if(craneNumber == CraneNumber.crane3)
        {
            timer += 6f;
        }



    }




}
