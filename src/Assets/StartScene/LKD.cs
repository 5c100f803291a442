/*
 * Controls a gate that blocks passage while closed. The state field decides whether LKD_block is
 * enabled and whether the static blockMoveStage.darkness5_block flag is set, and the talk methods
 * change only the animation.
 */
using UnityEngine;

public class LKD : MonoBehaviour
{
    Animator anim;
    public BoxCollider2D LKD_block;

    public enum LKDstate
    {
        close1,
        close2,
        open
    };

    /// <summary>
    /// This defaults to close1, the first enum value, so the gate blocks passage from the start
    /// until Open is called.
    /// </summary>
    private LKDstate state;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Every frame the collider and the shared flag are set again from state, so any change
        // made to them elsewhere is overwritten by the next Update.
        if(state == LKDstate.open)
        {
            LKD_block.enabled = false;
            blockMoveStage.darkness5_block = false;
        }
        else
        {
            LKD_block.enabled = true;
            blockMoveStage.darkness5_block = true;
        }
    }

    public void Close1()
    {
        anim.Play("LKD_close1");
        // These are also set right away, rather than left for the next Update, so the block
        // applies within the same frame.
        LKD_block.enabled = true;
        blockMoveStage.darkness5_block = true;
        state = LKDstate.close1;
    }

    /// <summary>
    /// This plays a different animation but gives the same blocking result and state as Close1.
    /// </summary>
    public void Close1_on()
    {
        anim.Play("LKD_close1_on");
        LKD_block.enabled = true;
        blockMoveStage.darkness5_block = true;
        state = LKDstate.close1;
    }

    public void Close2()
    {
        anim.Play("LKD_close2");
        LKD_block.enabled = true;
        blockMoveStage.darkness5_block = true;
        state = LKDstate.close2;
    }

    public void Open()
    {
        anim.Play("LKD_open");
        LKD_block.enabled = false;
        blockMoveStage.darkness5_block = false;
        state = LKDstate.open;
    }

    /// <summary>
    /// The talk animations leave state alone, so the gate keeps blocking or not as before.
    /// </summary>
    public void TalkLion() { anim.Play("LKD_lionTalk"); }
    public void TalkKirin() { anim.Play("LKD_kirinTalk"); }
    public void TalkDragon() { anim.Play("LKD_dragonTalk"); }
}
