/*
 * Asks the player whether to move between stages and performs the move. eventCoroutine shows a
 * dialogue, keeps the screen faded and opens the choice UI. It subscribes HandleChoice to
 * ChoiceUI.choiceHandler, then polls the shared choice field until it leaves none. A no answer
 * restores Idle and ends the fade. A yes answer waits 0.5 s, calls changeStage(currStage,
 * nextStage), waits 0.7 s and ends the fade. initiateEvent runs from Start and sets stageManager,
 * which the yes path needs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class changeMapTown : EventEditor {
    
	private StageManager stageManager;
	public stageName currStage;
	public stageName nextStage;

	private choiceMove choice = choiceMove.none;

	enum choiceMove
	{
		yes = 0,
		no,
		none
	}

	void Start()
	{
        setEventId(73);
        initiateEvent();
	}

	public void HandleChoice(int pos)
	{
		// Index 0 means yes and 1 means no. Any other index maps back to none, which keeps
		// WaitForChoiceCoroutine polling every 0.3 s.
		if(pos == 0)
			choice = choiceMove.yes;
		else if(pos == 1)
			choice = choiceMove.no;
		else
			choice = choiceMove.none;
	}

	public void startChangeMapTown()
	{
		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		loadFadeScreen();

		choice = choiceMove.none;
		hoyeonController.Stand();
		yield return startDialogue(0);
		fadeScreen.stayFadeOut();

		loadChoiceUI();
		ChoiceUI.choiceHandler += HandleChoice;
		yield return StartCoroutine(WaitForChoiceCoroutine());
		if(choice == choiceMove.no)
		{
			choice = choiceMove.none;
			hoyeonController.Idle();
			fadeScreen.endFadeOut();
			yield break;
		}

		yield return new WaitForSeconds(0.5f);

		choice = choiceMove.none;
		stageManager.changeStage(currStage, nextStage);
		yield return new WaitForSeconds(0.7f);

		fadeScreen.endFadeOut();
		yield break;

	}

	private IEnumerator WaitForChoiceCoroutine()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.3f);
			if(choice != choiceMove.none)
				yield break;
		}
	}

	private void initiateEvent()
	{
		GM = GameObject.FindGameObjectWithTag("gameManager");
		stageManager = GM.GetComponent<StageManager>();
	}



}
