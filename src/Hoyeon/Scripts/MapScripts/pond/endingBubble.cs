using UnityEngine;

public class endingBubble : MonoBehaviour
{

    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }



    public void fishJump()
    {
        anim.Play("helloFish_start");
    }
}
