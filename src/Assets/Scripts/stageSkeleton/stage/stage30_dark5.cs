/*
 * Stage setup that chooses the LKD state and the stage's exit block from four trigger states,
 * checked in priority order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//달팽이집

public class stage30_dark5 : stageEditor {

	public LKD lkd;

	public override IEnumerator StartStageCoroutine(){
		gameManager.setGameInSystem();

		// setBgm is called before the wait, but the base start reads the index only later, so the
		// order has no effect.
		setBgm(15);
		yield return new WaitForSeconds(0.1f);
		initiateLKD();


		yield return StartCoroutine(base.StartStageCoroutine());
	}

	/// <summary>
	/// The first matching case wins. Without secondTalkLKD the result is Close1; otherwise LKDopen
	/// gives Open with the exit unblocked; otherwise LKDclose2 gives Close2; otherwise Close1_on.
	/// Every case except Open blocks the exit.
	/// </summary>
	private void initiateLKD(){
		if (!triggerManager.getTriggerData("secondTalkLKD").flag){
			lkd.Close1();
			blockMoveStage.darkness5_block = true;
		}else if (triggerManager.getTriggerData("LKDopen").flag){
			lkd.Open();
			blockMoveStage.darkness5_block = false;
		} else if (triggerManager.getTriggerData("LKDclose2").flag){
			lkd.Close2();
			blockMoveStage.darkness5_block = true;
		} else {
			lkd.Close1_on();
			blockMoveStage.darkness5_block = true;
		}
	}
}
