/*
 * Bobs an idle crane up and down by 0.05 units per frame, reversing direction every 3 seconds.
 * Stand and Talk freeze it. setCraneOffset gives each of the six numbered cranes a starting timer
 * and direction so that they bob out of step.
 */
using UnityEngine;

public class Crane_forest8 : MonoBehaviour
{
    Animator anim;
    private float timer = 0f;

    public enum CraneNumber
    {
        crane1,
        crane2,
        crane3,
        crane4,
        crane5,
        crane6
    }

    public CraneNumber craneNumber;

    public enum CraneMotion
    {
        Idle,
        Stand,
        Talk,
    }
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

    float dY = 0.05f;

    void updatePos()
    {
        if (craneMotion != CraneMotion.Idle) 
            return;

        timer += Time.deltaTime;
        // The timer resets to zero at each reversal, so any time over 3 seconds is lost.
        if(timer > 3f)
        {
            dY *= -1f;
            timer = 0f;
        }

        transform.Translate(0f, dY, 0f);
    }

    void setCraneOffset()
    {
        // The net results are: crane1 has timer 1 and +0.05 (flipped twice), crane2 has 1 and
        // -0.05, crane3 has 0 and -0.05, crane4 and crane6 have 2 and +0.05, and crane5 has 0 and
        // +0.05.
        if(craneNumber == CraneNumber.crane2 || craneNumber == CraneNumber.crane1)
        {
            timer += 1f;
            dY *= -1f;
        }
        else if(craneNumber == CraneNumber.crane4 || craneNumber == CraneNumber.crane6)
        {
            timer += 2f;
        }

        // This second flip is applied after the first branch, so for crane1 it cancels the earlier
        // flip.
        if(craneNumber == CraneNumber.crane1 || craneNumber == CraneNumber.crane3)
        {
            dY *= -1f;
        }
    }




}
