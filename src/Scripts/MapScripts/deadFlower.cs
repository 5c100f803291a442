/*
 * A map object with no behaviour of its own beyond objectEditor's destroy methods.
 */
using UnityEngine;

public class deadFlower : objectEditor
{


}
