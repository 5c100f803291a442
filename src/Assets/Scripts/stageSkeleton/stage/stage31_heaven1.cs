/*
 * Stage setup that resets the puzzle to floor 1 and places hoyeon at the entry point. It opens the
 * last door if doorOpen is set, then runs the shared start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//암문

public class stage31_heaven1 : stageEditor {
	public heaven1_lastDoor lastDoor;
	public heaven1Puzzle logic;
	public Hoyeon hoyeon;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(18);

		// Both values are reset on every entry, so re-entering restarts at floor 1.
		logic.Heaven1Floor = 1;
		hoyeon.movePos(new Vector2(123f, -216f));

		checkLastDoorOpen();
		yield return StartCoroutine(base.StartStageCoroutine());
	}

	/// <summary>
	/// Returns early unless doorOpen is set. Open and isOpen are set together so the door's visuals
	/// and state match.
	/// </summary>
	private void checkLastDoorOpen(){
		if (!triggerManager.getTriggerData("doorOpen").flag){
			return;
		}
		lastDoor.Open();
		lastDoor.isOpen = true;
		Debug.Log("door is open");
	}
}
