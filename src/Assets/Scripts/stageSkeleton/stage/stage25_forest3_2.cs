/*
 * River stage variant that always starts with the duck on the right bank, then applies the
 * monkey's state before the shared start runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//스윕비앤비
public class stage25_forest3_2 : stageEditor {

	public GameObject duckObj;
	public GameObject monkeyObj;
	public static bool hoyeonOnTree = false;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(22);

		setRiverRight();
		checkNoBaby();

		yield return StartCoroutine(base.StartStageCoroutine());
	}

	/// <summary>
	/// The left exit is blocked and the right exit opened on every entry, with no trigger check.
	/// </summary>
	public void setRiverRight(){
		duckObj.GetComponent<Duck>().crossRiverL2R();

		blockMoveStage.forest3_blockL = true;
		blockMoveStage.forest3_blockR = false;
	}

	/// <summary>
	/// The monkey switches to NoBaby only after getKey is set and before duckRequestOver is set.
	/// </summary>
	public void checkNoBaby(){
		if (triggerManager.getTriggerData("getKey").flag && !triggerManager.getTriggerData("duckRequestOver").flag){
			monkeyObj.GetComponent<Monkey>().NoBaby();
		}
	}
}
