/*
 * Stage setup that can hand control to one of two entry events instead of finishing the shared
 * start. firstEnterBell is checked before enterBellAfterParent. Whichever event starts ends the
 * coroutine, so the stage's colliders stay disabled and the game stays in system mode while the
 * event runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//옛날 종각

public class stage21_town9 : stageEditor {

	public GameObject firstEnterBell;
	public GameObject enterBellParent;
	public GameObject parentObj;
	private MagpieParent parent;

	public override IEnumerator StartStageCoroutine(){
		// Locks play first; only the full path through the base start reactivates the game.
		gameManager.setGameInSystem();
		uiManager.setBackButton(StageName, stageName.town2_2);
		uiManager.setBackActive(true);

		yield return new WaitForSeconds(0.1f);
		setBgm(7);

		// The component is fetched again here because this coroutine can run before Start has
		// cached it.
		parent = parentObj.GetComponent<MagpieParent>();
		// Once magpieRequest is set, the magpie parent is placed at the bell and shown here.
		if (triggerManager.getTriggerData("magpieRequest").flag){
			parent.setInBell();
			parentObj.SetActive(true); 
		} 

		if (firstEnterBell.GetComponent<firstEnterBell>().checkStartCondition()){
			// Music is stopped quickly for this event, while the other event switches to track 7.
			effectManager.stopBgmFadeOutFast();
			firstEnterBell.GetComponent<firstEnterBell>().startFirstEnterBellEvent();
			yield break;
		}

		if (enterBellParent.GetComponent<enterBellAfterParent>().checkStartCondition()){
			StartCoroutine(effectManager.changeBgmCoroutine(7));
			enterBellParent.GetComponent<enterBellAfterParent>().startEnterBellAfterParentEvent();
			yield break;
		}

		yield return StartCoroutine(base.StartStageCoroutine());

		gameManager.setGameActive();
	}

	private IEnumerator enterBellParentCoroutine(){
		yield return null;
	}

	public void Start(){
		parent = parentObj.GetComponent<MagpieParent>();
	}

	public void Update(){
		
	}
}
