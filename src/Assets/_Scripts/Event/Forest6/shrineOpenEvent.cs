/*
 * Start and Update are empty, and no event id is set.
 */
using UnityEngine;

public class shrineOpenEvent : EventEditor
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
