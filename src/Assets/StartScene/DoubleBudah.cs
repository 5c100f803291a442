/*
 * Controls a character's body Animator and a separate flower Animator assigned in the Inspector.
 * The flower display is driven by a stored count through setBudahFlower, and flower5_on and
 * flowerGlow are separate calls.
 */
using UnityEngine;

public class DoubleBudah : MonoBehaviour
{
    private Animator budahAnim;
    public Animator flowerAnim;
    /// <summary>
    /// This holds the last count passed to setBudahFlower, including values below 1 that play
    /// nothing.
    /// </summary>
    public int budahFlower;

    // Start is called before the first frame update
    void Start()
    {
        budahAnim = GetComponent<Animator>();
    }

    public void Stand()
    {
        budahAnim.Play("doubleBudah_stand");
    }

    public void Talk()
    {
        budahAnim.Play("doubleBudah_talk");
    }

    public void Open()
    {
        budahAnim.Play("doubleBudah_open");
    }

    public void flowerGlow()
    {
        flowerAnim.Play("flower_glow");
    }

    public void flower5_on()
    {
        flowerAnim.Play("flower5_on");
    }

    public void setBudahFlower(int flowerCnt)
    {
        budahFlower = flowerCnt;
        // The count is stored before this check, so 0 or a negative value updates budahFlower but
        // leaves the flower animation unchanged.
        if (flowerCnt < 1)
            return;
        // Each threshold reached issues another Play, ending with the highest state the count
        // reaches. For example, 3 ends on flower3_on, and 7 stops at flower4_on.
        if (flowerCnt >= 1)
            flowerAnim.Play("flower1_on");
        if (flowerCnt >= 2)
            flowerAnim.Play("flower2_on");
        if (flowerCnt >= 3)
            flowerAnim.Play("flower3_on");
        if (flowerCnt >= 4)
            flowerAnim.Play("flower4_on");
    }
}
