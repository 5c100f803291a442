/*
 * Animates this character and also drives the paired Chulwha object, so every pose sets both at
 * once. Chulwha is found through chulwhaObj in Start, so that field must be assigned.
 */
using UnityEngine;

public class Chungwha : MonoBehaviour
{
    private Animator anim;
    private Chulwha chulwha;
    public GameObject chulwhaObj;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        chulwha = chulwhaObj.GetComponent<Chulwha>();
    }

    public void Idle()
    {
        anim.Play("chungwha_idle");
        // Both characters go to idle here, while ChungwhaIdle below idles only this one and keeps
        // Chulwha standing.
        chulwha.Idle();
    }

    public void ChungwhaIdle()
    {
        anim.Play("chungwha_idle");
        chulwha.Stand();
    }
    public void Stand()
    {
        anim.Play("chungwha_stand");
        chulwha.Stand();
    }
    public void Talk()
    {
        anim.Play("chungwha_talk");
        chulwha.Stand();
    }
}
