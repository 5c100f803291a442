/*
 * Opens the heaven door. After a one-second pause it moves the camera to the door, starts the door
 * opening, marks the door open and sets the result condition. Three seconds later it restores the
 * camera position saved beforehand.
 */
using System.Collections;
using UnityEngine;

public class openDoor : EventEditor
{
    public GameObject camera;
    private heaven1_lastDoor door;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(212);
        door = GetComponent<heaven1_lastDoor>();
    }

    /// <summary>
    /// Once the door is open, the base hover handling is skipped.
    /// </summary>
    public override void OnMouseOver()
    {
        if (door.isOpen)
        {
            return;
        }
        base.OnMouseOver();
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();
        yield return new WaitForSeconds(1.0f);
        Vector3 currCameraPos = camera.transform.position;
        camera.transform.position = new Vector2(0, 265);
        door.startOpen();
        door.isOpen = true;
        setResultCondition();
        yield return new WaitForSeconds(3.0f);
        camera.transform.position = currCameraPos;
        yield return new WaitForSeconds(0.5f);
        hoyeonController.Idle();
    }
}
