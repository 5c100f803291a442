using UnityEngine;

/// <summary>
/// Event 177: a simple dialogue that starts on click when its start condition holds.
/// </summary>
public class talkKingBeforeLotus : SimpleDialogueEventEditor {
	
	King king;
	
	// Use this for initialization
	void Start () {
		this.setEventId(177);
		this.king = GetComponent <King> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}
}
