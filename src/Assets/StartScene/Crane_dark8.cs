/*
 * Moves a crane around a flattened ellipse each frame while it is idle, and freezes it in place
 * during Stand or Talk. The ellipse centre is the starting position shifted right by Radius, and
 * the angle starts near pi, so the first frame places the crane at its own start point. The speed
 * depends on the angle through setDA, and the sprite is mirrored on the back half of the loop.
 */
using UnityEngine;

public class Crane_dark8 : MonoBehaviour
{
    private float timer = 0f;
    public Vector2 offset;
    SpriteRenderer sprite;
    Animator anim;

    public enum CraneMotion
    {
        Idle,
        Stand,
        Talk,
    }
    /// <summary>
    /// This defaults to Idle, the first enum value, so the crane moves from the first frame until
    /// Stand or Talk is called.
    /// </summary>
    CraneMotion craneMotion;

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


    // Start is called before the first frame update
    void Start()
    {
        offset = transform.position;
        // Radius is 90, so the centre lies 90 units right of the start point. At angle pi, cos
        // gives -1 and sin gives 0, which puts the crane back at the start point.
        offset.x += Radius;
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        updatePos();
    }

    /// <summary>
    /// These per-frame steps are not scaled by Time.deltaTime, so the orbit speed follows the frame
    /// rate.
    /// </summary>
    float dA = 0.01f;
    float angle = 3.14151f;
    float Radius = 90f;


    void updatePos()
    {
        if (craneMotion != CraneMotion.Idle)
            return;
        // On the half loop from pi to 2pi the sprite is flipped. Crossing 6.283 wraps the angle
        // back near 0 and unflips it, and from 0 to pi it stays unflipped.
        if(angle > 3.1415f)
        {
            if (angle > 6.283f)
            {
                angle -= 6.283f;
                sprite.flipX = false;
            }
            else
            {
                sprite.flipX = true;
            }
        }
        setDA();
        angle += dA;

        // The x radius is 90 and the y radius is 90 / 4.5 = 20. Because sin is negated, the half
        // from 0 to pi runs below the centre.
        Vector2 pos = offset + new Vector2(Mathf.Cos(angle), -Mathf.Sin(angle) / 4.5f) * Radius;
        transform.position = pos;
    }


    void setDA()
    {
        // Near angles 0, pi and 2pi (the left and right ends of the ellipse) the step is 0.01, and
        // elsewhere it is 0.007.
        if (angle < 0.3f)
        {
            dA = 0.01f;
        }
        else if (angle < 2.8f)
        {
            dA = 0.007f;
        }
        else if (angle < 3.4f)
        {
            dA = 0.01f;
        }
        else if (angle < 5.9f)
        {
            dA = 0.007f;
        }
        else
        {
            dA = 0.01f;
        }
    }






}
