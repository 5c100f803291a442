/*
 * Tags an image object with the name that ImageUI matches against.
 */
using UnityEngine;

public class ItemImage : MonoBehaviour
{
    public string itemName;
}
