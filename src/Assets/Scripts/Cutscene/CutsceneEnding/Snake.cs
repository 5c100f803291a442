/*
 * Plays snake_disappear when the timer reaches two seconds and destroys the object 3.5 seconds
 * after Start.
 */
using UnityEngine;

public class Snake : MonoBehaviour
{
    Animator anim;
    private float timer;
    void Start()
    {
        anim = GetComponent<Animator>();
        Destroy(gameObject, 3.5f);
    }

    void Update()
    {
        timer += Time.deltaTime;
        if(timer >= 2)
        {
            anim.Play("snake_disappear");
            timer = 0;
        }
    }


}
