/*
 * Makes a frog sing when clicked: it plays the sing animation, then after a short delay plays its
 * sound through EffectManager and spawns a copy of singObj. References are gathered in initiateObj
 * from Start, so singObj must be assigned and a gameManager-tagged object must exist.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Frog : MonoBehaviour
{
    EffectManager effectManager;
    AudioSource singSE;
    Animator anim;

    public GameObject singObj;
    Sing sing;

    // Start is called before the first frame update
    void Start()
    {
        initiateObj();
    }

    public void OnMouseDown()
    {
        // Each click starts its own coroutine, so rapid clicks can overlap sounds and spawned
        // objects.
        StartCoroutine(singCoroutine());
    }

    public IEnumerator singCoroutine()
    {
        this.Sing();
        // The 0.4 second delay places the sound and the spawned object partway into the animation.
        yield return new WaitForSeconds(0.4f);
        effectManager.playUISE(singSE);
        // A fresh instance of singObj is created on every sing, rather than reusing the referenced
        // object.
        Instantiate(singObj);
        yield return new WaitForSeconds(0.75f);

    }

    private void Sing()
    {
        anim.Play("frog_sing");
    }

    private void initiateObj()
    {
        anim = GetComponent<Animator>();
        sing = singObj.GetComponent<Sing>();
        singSE = GetComponent<AudioSource>();
        effectManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<EffectManager>();
    }
}
