/*
 * Riding-dragon version of the character. It overrides the base actions to play dragon-riding
 * states, and each action also marks whether the rider should keep bobbing (Move) or hold still
 * (Stop). Every frame, Update calls updatePos, which shifts the object by dY while in Move and
 * flips the sign of dY each time the timer passes 4 seconds, giving an up-and-down drift.
 */
using UnityEngine;

public class Hoyeon_onDragon : Hoyeon
{
    Animator dragon_anim;
    private float timer = 0f;

    public enum DragonMotion
    {
        Move,
        Stop
    }
    /// <summary>
    /// Defaults to Move, the first enum member, so bobbing starts before any action is called.
    /// </summary>
    DragonMotion dragonMotion;

    // Start is called before the first frame update
    protected override void Start()
    {
        base.Start();
        dragon_anim = GetComponent<Animator>();
        // Starting at 2 makes the first sign flip come after about 2 seconds of Move, half the
        // later strokes, so with a steady frame rate the drift stays centred on the starting
        // height.
        timer = 2f;
    }

    // Update is called once per frame
    void Update()
    {
        updatePos();
    }

    public void OnDragon_Idle()
    {
        dragonMotion = DragonMotion.Move;
        dragon_anim.Play("Hoyeon_onDragon_stand");
    }

    public void OnDragon_Stand()
    {
        dragonMotion = DragonMotion.Stop;
        dragon_anim.Play("Hoyeon_onDragon_stand");
    }

    public void OnDragon_Talk()
    {
        dragonMotion = DragonMotion.Stop;
        dragon_anim.Play("Hoyeon_onDragon_talk");
    }

    public override void Idle()
    {
        dragonMotion = DragonMotion.Move;
        dragon_anim.Play("Hoyeon_onDragon_stand");
    }

    public override void Stand()
    {
        dragonMotion = DragonMotion.Stop;
        dragon_anim.Play("Hoyeon_onDragon_stand");
    }

    public override void Talk()
    {
        dragonMotion = DragonMotion.Stop;
        dragon_anim.Play("Hoyeon_onDragon_talk");
    }

    public override void Astonish()
    {
        dragonMotion = DragonMotion.Stop;
        dragon_anim.Play("Hoyeon_onDragon_astonish");
    }

    public override void PickUp()
    {
        dragonMotion = DragonMotion.Stop;
        dragon_anim.Play("Hoyeon_onDragon_pickUp");
    }

    public override void PutAway()
    {
        dragonMotion = DragonMotion.Stop;
        dragon_anim.Play("Hoyeon_onDragon_putAway");
    }

    public override void Flower_Stand()
    {
        dragonMotion = DragonMotion.Stop;
        dragon_anim.Play("Hoyeon_onDragon_flowerStand");
    }

    public override void Smile()
    {
        // Smile and Idle are the only overrides that leave the bobbing on.
        dragonMotion = DragonMotion.Move;
        dragon_anim.Play("Hoyeon_onDragon_smile");
    }

    public void DragonTalk()
    {
        dragonMotion = DragonMotion.Stop;
        dragon_anim.Play("Hoyeon_onDragon_DragonTalk");
    }

    float dY = 0.08f;

    void updatePos()
    {
        // While stopped, timer and dY are frozen, so resuming continues the same stroke.
        if (dragonMotion != DragonMotion.Move)
            return;

        timer += Time.deltaTime;
        if (timer > 4f)
        {
            dY *= -1;
            timer = 0f;
        }

        // The step is per frame, not scaled by deltaTime. At 60 fps, a 4-second stroke is 240
        // frames × 0.08 = 19.2 units.
        transform.Translate(0f, dY, 0f);
    }
}
