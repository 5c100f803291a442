using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the peach's animation for each place it can land. Landing on the ground runs a coroutine
/// that plays peach_ground and activates peachGroundObj 0.85 seconds later.
/// </summary>
public class peach : objectEditor
{
    private Animator anim;
    public GameObject peachGroundObj;



    private void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("peach_idle");
    }

    public void FallGround()
    {
        StartCoroutine(peachGroundCoroutine());
    }

    public void FallWater()
    {
        anim.Play("peach_water");
    }

    public void FallDuck()
    {
        anim.Play("peach_duck");
    }

    IEnumerator peachGroundCoroutine()
    {
        anim.Play("peach_ground");
        yield return new WaitForSeconds(0.85f);
        peachGroundObj.SetActive(true);

    }



}
