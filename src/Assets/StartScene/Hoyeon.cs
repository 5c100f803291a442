/*
 * Drives one character's sprite through named Animator states, either by jumping straight to a
 * state with Play or by firing triggers that let the controller's own transitions run. Some
 * actions also play sound clips through a shared EffectManager. Start caches the Animator and
 * looks up the EffectManager on the object tagged "gameManager", so every other method needs Start
 * to have run first. The virtual methods let a subclass swap in its own states for the same
 * actions.
 */
using UnityEngine;

public class Hoyeon : MonoBehaviour
{
    Animator anim;
    public AudioSource pickUp;
    public AudioSource magic;
    EffectManager effectManager;
    // Start is called before the first frame update
    protected virtual void Start()
    {
        anim = GetComponent<Animator>();
        // If no active object carries this tag, the lookup returns null and this line throws.
        effectManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<EffectManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public virtual void Idle()
    {
        anim.Play("Hoyeon_idle");
    }
    public virtual void Stand()
    {
        anim.Play("Hoyeon_stand");
    }
    public virtual void Talk()
    {
        anim.Play("Hoyeon_talk");
    }
    public virtual void Astonish()
    {
        anim.Play("Hoyeon_astonish");
    }

    /// <summary>
    /// The start/end trigger pairs only take effect through transitions set up in the Animator
    /// controller, and a trigger stays set until a transition consumes it.
    /// </summary>
    public void startTalk()
    {
        anim.SetTrigger("startTalk");
    }

    public void endTalk()
    {
        anim.SetTrigger("endTalk");
    }

    public void startAstonish()
    {
        anim.SetTrigger("startAstonish");
    }

    public void endAstonish()
    {
        anim.SetTrigger("endAstonish");
    }

    public void Magic()
    {
        anim.Play("Hoyeon_magic");
    }
    public void startMagic()
    {
        anim.SetTrigger("startMagic");
        // Of the trigger methods, startMagic is the only one that plays a sound, and it uses
        // playSE where PickUp and PutAway use playUISE.
        effectManager.playSE(magic);
    }

    public void endMagic()
    {
        anim.SetTrigger("endMagic");
    }

    public void startYes()
    {
        anim.SetTrigger("startYes");
    }

    public void startNo()
    {
        anim.SetTrigger("startNo");
    }


    public void Yes()
    {
        anim.Play("Hoyeon_yes");
    }

    public void No()
    {
        anim.Play("Hoyeon_no");
    }

    public void Sleep()
    {
        anim.Play("Hoyeon_sleeping");
    }

    public void Wakeup()
    {
        anim.Play("Hoyeon_wakeup");
    }

    public void Yawn()
    {
        anim.Play("Hoyeon_yawn");
    }

    public virtual void Smile()
    {
        anim.Play("Hoyeon_smile");
    }

    public void Laugh()
    {
        anim.Play("Hoyeon_laugh");
    }

    public virtual void PickUp()
    {
        anim.Play("Hoyeon_flower_pickup");
        effectManager.playUISE(pickUp);
    }

    public virtual void PutAway()
    {
        anim.Play("Hoyeon_flower_putAway");
        // PutAway reuses the pickUp clip.
        effectManager.playUISE(pickUp);
    }
    
    public virtual void Flower_Stand()
    {
        anim.Play("Hoyeon_flower_stand");
    }

    public void Flower_Talk()
    {
        anim.Play("Hoyeon_flower_talk");
    }

    public void Blossom()
    {
        anim.Play("Hoyeon_blossom");
    }

    public void Blossom_Idle()
    {
        anim.Play("Hoyeon_blossom_idle");
    }

    public void Blossom_Stand()
    {
        anim.Play("Hoyeon_blossom_stand");
    }

    public void Blossom_Talk()
    {
        anim.Play("Hoyeon_blossom_talk");
    }

    public void Blossom_TalkToFlower()
    {
        anim.Play("Hoyeon_blossom_talkToFlower");
    }

    public void PutDown()
    {
        anim.Play("Hoyeon_blossom_putDown");
    }

    public void crossRiverLeft()
    {
        // Each crossing jumps to a fixed world position, with flipX set here so the sprite is
        // mirrored and cleared in crossRiverRight.
        transform.position = new Vector3(-152.5f, -49.8f, 0f);
        GetComponent<SpriteRenderer>().flipX = true;
    }

    public void crossRiverRight()
    {
        transform.position = new Vector3(160f, -47.8f, 0f);
        GetComponent<SpriteRenderer>().flipX = false;
    }

    public void movePos(Vector2 pos)
    {
        // Adds 145 to y and forces z to 0, so pos (10, -200) places the character at (10, -55, 0).
        transform.position = new Vector3(pos.x, pos.y + 145f, 0f);
    }

}
