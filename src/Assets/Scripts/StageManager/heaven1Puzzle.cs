/*
 * Tracks a bell puzzle. Each bell rung through heavenBellRing toggles a fixed set of the four
 * switches and passes the switch states to lastDoor. checkPuzzleOver then starts openDoorEvent
 * once all four switches are on. setFloor records the current floor from the door used and moves
 * the camera. The two checkFloor overloads test whether a door or a bell belongs to that floor.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class heaven1Puzzle : MonoBehaviour {

    public heaven1_lastDoor lastDoor;
    public openDoor openDoorEvent;
    public GameObject camera;

    GameManager gameManager;
    TriggerManager triggerManager;

    public int Heaven1Floor = 1;
    /// <summary>
    /// One state per switch, indices 0 to 3; bells flip these, and the door opens only when all
    /// four are true.
    /// </summary>
    public bool[] Switch = new bool[4];


    void Start() {

       GameObject gm = GameObject.FindGameObjectWithTag("gameManager");
       gameManager = gm.GetComponent<GameManager>();
       triggerManager = gm.GetComponent<TriggerManager>();
    }

    public IEnumerator checkPuzzleOver() {

        if (!(Switch[0] && Switch[1] && Switch[2] && Switch[3])) {
            Debug.Log("door not open");
            yield break;
        }

        // With any switch off, the coroutine logs and ends at once; otherwise it waits 1.1 seconds
        // before starting openDoorEvent.
        yield return new WaitForSeconds(1.1f);    
        StartCoroutine(openDoorEvent.startEvent());
    }

    public void setFloor(heaven1_door.DoorNo currDoor) {

        // Doors come in pairs per floor: doors 1–2 are floor 1 at camera y 0, doors 3–4 floor 2 at
        // y 130, doors 5–6 floor 3 at y 265, and any other door floor 4, also at y 265.
        if(currDoor == heaven1_door.DoorNo.door1 || currDoor == heaven1_door.DoorNo.door2){
            Heaven1Floor = 1;
            camera.transform.position = new Vector2(0, 0);
        }
        else if (currDoor == heaven1_door.DoorNo.door3 || currDoor == heaven1_door.DoorNo.door4) {
            Heaven1Floor = 2;
            camera.transform.position = new Vector2(0, 130);
        }
        else if (currDoor == heaven1_door.DoorNo.door5 || currDoor == heaven1_door.DoorNo.door6) {
            Heaven1Floor = 3;
            camera.transform.position = new Vector2(0, 265);
        }
        else {
            Heaven1Floor = 4;
            camera.transform.position = new Vector2(0, 265);
        }
    }

    public bool checkFloor(heaven1_door.DoorNo currDoor) {

        if (currDoor == heaven1_door.DoorNo.door1 || currDoor == heaven1_door.DoorNo.door2)
            return (Heaven1Floor == 1);

        else if (currDoor == heaven1_door.DoorNo.door3 || currDoor == heaven1_door.DoorNo.door4)
            return (Heaven1Floor == 2);

        else if (currDoor == heaven1_door.DoorNo.door5 || currDoor == heaven1_door.DoorNo.door6)
            return (Heaven1Floor == 3);

        else
            return (Heaven1Floor == 4);
    }

    public bool checkFloor(int bellNo) {

        // Bells 0–1 are on floor 2, bells 2–3 on floor 3, and any higher number on floor 4; a
        // negative number counts as floor 2.
        if(bellNo <= 1)
            return (Heaven1Floor == 2);

        else if (bellNo <= 3)
            return (Heaven1Floor == 3);

        else
            return (Heaven1Floor == 4);
    }


    public void heavenBellRing(int bellNo) {
     
        // Once the doorOpen trigger flag is set, further rings change nothing.
        if (triggerManager.getTriggerData("doorOpen").flag)
            return;

        // Example, starting with all switches off: ringing bells 0, 1, 4 and 5 gives 1100, 0010,
        // 1001 and then 1111, which opens the door. An unknown bell number returns before setRings
        // is called.
        if(bellNo == 0) {
            turnSwitch(0);
            turnSwitch(1);
        }
        else if(bellNo == 1) {
            turnSwitch(0);
            turnSwitch(1);
            turnSwitch(2);
        }
        else if (bellNo == 2) {
            turnSwitch(1);
            turnSwitch(3);
        }
        else if(bellNo == 3) { 
            turnSwitch(0);
        }
        else if(bellNo == 4) {
            turnSwitch(0);
            turnSwitch(2);
            turnSwitch(3);
        }
        else if (bellNo == 5) {
            turnSwitch(1);
            turnSwitch(2);
        }
        else
            return;

        lastDoor.setRings(Switch);
        StartCoroutine(checkPuzzleOver());
    }

    void turnSwitch(int n) {

        if (Switch[n])
            Switch[n] = false;
        else
            Switch[n] = true;
    }
}
