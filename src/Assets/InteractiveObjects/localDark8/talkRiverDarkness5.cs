using UnityEngine;

/// <summary>
/// Event 175: a simple dialogue that starts on click when its start condition holds.
/// </summary>
public class talkRiverDarkness5 : SimpleDialogueEventEditor {

	// Use this for initialization
	void Start () {
		this.setEventId(175);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

}
