/*
 * Event 176: a simple dialogue that starts on click when its start condition holds.
 */
using UnityEngine;

public class talkCircle : SimpleDialogueEventEditor {

	// Use this for initialization
	void Start () {
		this.setEventId(176);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}
}
