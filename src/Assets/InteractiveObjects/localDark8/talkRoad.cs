using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Event 161: a simple dialogue started by a click when its start condition holds; no other
/// behaviour is added.
/// </summary>
public class talkRoad : SimpleDialogueEventEditor {
	


	// Use this for initialization
	void Start () {
		this.setEventId(161);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}
}
