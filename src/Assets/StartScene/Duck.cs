/*
 * Plays the duck's poses and keeps its facing in sync with a separate shadow sprite. The
 * river-crossing methods mirror both sprites, and the directed versions also move the
 * BoxCollider2D to the matching side. The Animator is taken in Awake, so it is ready before other
 * Start methods call in.
 */
using UnityEngine;

public class Duck : MonoBehaviour
{
    private Animator anim;
    public GameObject shadow;

    private void Awake()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("duck_idle");
    }

    public void Stand()
    {
        anim.Play("duck_stand");
    }

    public void Talk()
    {
        anim.Play("duck_talk");
    }

    public void Hit()
    {
        anim.Play("duck_hit");
    }

    public void Ending()
    {
        anim.Play("duck_ending");
    }

    public void crossRiver()
    {
        SpriteRenderer sprite = GetComponent<SpriteRenderer>();

        // This toggles the facing and leaves the collider offset unchanged, whereas the two
        // directed versions below move the collider to match.
        if (sprite.flipX)
            sprite.flipX = false;
        else
            sprite.flipX = true;

        // The shadow copies the duck's new flipX so the two always face the same way.
        shadow.GetComponent<SpriteRenderer>().flipX = sprite.flipX;
    }

    public void crossRiverL2R()
    {
        SpriteRenderer sprite = GetComponent<SpriteRenderer>();
        BoxCollider2D collider = GetComponent<BoxCollider2D>();

        sprite.flipX = true;

        shadow.GetComponent<SpriteRenderer>().flipX = sprite.flipX;

        // The collider sits 80 units right of centre when facing this way and 80 left in
        // crossRiverR2L, and stays 110 units down in both cases.
        collider.offset = new Vector2(80f, -110f);
    }

    public void crossRiverR2L()
    {
        SpriteRenderer sprite = GetComponent<SpriteRenderer>();
        BoxCollider2D collider = GetComponent<BoxCollider2D>();

        sprite.flipX = false;
        shadow.GetComponent<SpriteRenderer>().flipX = sprite.flipX;

        collider.offset = new Vector2(-80f, -110f);
    }
}
