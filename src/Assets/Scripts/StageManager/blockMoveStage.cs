/*
 * Static flags that the moveStage subclasses read to refuse a move. Because they are static, every
 * instance shares them, and any flag without an initializer starts false.
 */
using UnityEngine;

public class blockMoveStage : MonoBehaviour {
	
	public static bool forest2_block = true;
    public static bool pond3_block;
    public static bool forest3_blockL;
    public static bool forest3_blockR = true;

    public static bool forest10_block = true;

    public static bool darkness2_block = true;
    public static bool darkness5_block = true;

    public static bool heaven1_block;
}
