/*
 * Keeps the animator's isBubbleOn parameter in step with the fishDead trigger flag, checked in
 * Start and again every frame, so the bubbles are off exactly while that flag is set.
 */
using UnityEngine;

public class bubble : objectEditor
{
    private TriggerManager triggerManager;

    private Animator bubbleAnim;

    // Start is called before the first frame update
    void Start()
    {
        // Must come first, because checkBubbleOn uses triggerManager and bubbleAnim set here.
        initiateObj();
        checkBubbleOn();
    }

    // Update is called once per frame
    void Update()
    {
        checkBubbleOn();
    }

    void checkBubbleOn()
    {
        if (triggerManager.getTriggerData("fishDead").flag)
        {
            setBubbleOff();
            
        }
        else
        {
            setBubbleOn();
        }
    }

    public void setBubbleOff()
    {
        bubbleAnim.SetBool("isBubbleOn", false);
    }

    public void setBubbleOn()
    {
        bubbleAnim.SetBool("isBubbleOn", true);
    }

    public void startFishJump()
    {
        bubbleAnim.SetTrigger("fishStart");
    }

    /// <summary>
    /// Unlike startFishJump, this plays the helloFish_start state directly instead of going through
    /// the animator's fishStart trigger.
    /// </summary>
    public void fishJump()
    {
        bubbleAnim.Play("helloFish_start");
    }


    public override void initiateObj()
    {
        triggerManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<TriggerManager>();
        bubbleAnim = GetComponent<Animator>();
    }
}
