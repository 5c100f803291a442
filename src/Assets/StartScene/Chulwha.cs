using UnityEngine;

public class Chulwha : MonoBehaviour
{
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void Idle()
    {
        anim.Play("chulwha_idle");
    }

    public void Stand()
    {
        anim.Play("chulwha_stand");
    }
}
