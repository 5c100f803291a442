/*
 * Stage setup that restores the puzzle at the door7 floor with the last door open, then runs the
 * shared start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//돈내놔
public class stage31_heaven1_2 : stageEditor {
	public heaven1_lastDoor lastDoor;
	public heaven1Puzzle logic;
	public Hoyeon hoyeon;
	public GameObject camera;


	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(18);

		// Unlike the floor-1 entry, no trigger is checked here: the door is always opened and
		// hoyeon is placed at the upper position.
		logic.setFloor(heaven1_door.DoorNo.door7);
		lastDoor.Open();
		lastDoor.isOpen = true;
		hoyeon.movePos(new Vector2(10f, 145f));
		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
