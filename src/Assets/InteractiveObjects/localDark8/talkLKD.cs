/*
 * Event 173: a simple dialogue that starts on click when its start condition holds.
 */
using UnityEngine;

public class talkLKD : SimpleDialogueEventEditor {
	
	// Use this for initialization
	void Start () {
		this.setEventId(173);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}
}
