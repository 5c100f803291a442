/*
 * River stage setup that places the duck and hoyeon by bank, shows a fallen peach and sets the
 * monkey's state, all before the shared start runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//스윕비앤비
public class stage6_forest3 : stageEditor {

	public GameObject peachGroundObj;
	public GameObject duckObj;
	public GameObject monkeyObj;
	public GameObject hoyeonObj;
	public static bool hoyeonOnTree = false;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(22);

		// All three checks finish before the base start re-enables colliders.
		checkRiverRight();
		checkPeachOn();
		checkNoBaby();

		yield return StartCoroutine(base.StartStageCoroutine());
	}

	/// <summary>
	/// The peach is shown only between peachOnGround being set and getPeach being set. This method
	/// never hides it.
	/// </summary>
	public void checkPeachOn(){
		if (triggerManager.getTriggerData("peachOnGround").flag && !triggerManager.getTriggerData("getPeach").flag){
			peachGroundObj.SetActive(true);
		}
	}

	/// <summary>
	/// forest3Right puts both characters on the right bank, with the left exit blocked; otherwise
	/// the blocks are reversed.
	/// </summary>
	public void checkRiverRight(){
		if (triggerManager.getTriggerData("forest3Right").flag){
			duckObj.GetComponent<Duck>().crossRiverL2R();
			hoyeonObj.GetComponent<Hoyeon>().crossRiverRight();
			blockMoveStage.forest3_blockL = true;
			blockMoveStage.forest3_blockR = false;
		} else {
			blockMoveStage.forest3_blockL = false;
			blockMoveStage.forest3_blockR = true;
		}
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
