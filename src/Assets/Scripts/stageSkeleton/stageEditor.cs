/*
 * Base for stage controllers. startStage disables the stage's colliders, binds the managers,
 * activates the stage, collects its event children once, and then runs the overridable
 * StartStageCoroutine. Overrides call setBgm before the base, which plays the track, waits for the
 * UI fade and then re-enables colliders and the game.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class stageEditor : MonoBehaviour {
	public stageName StageName;
	public GameManager gameManager;
	public StageManager stageManager;
	public TriggerManager triggerManager;
	public UIManager uiManager;
	public EffectManager effectManager;
	private List<GameObject> _events;
	/// <summary>
	/// Read by StartStageCoroutine; a negative value fades music out and sets the current track to
	/// 0.
	/// </summary>
	public int stageBgmIdx;

	public List<GameObject> events{get{ return _events; }}
	
	// Update is called once per frame
	void Update () {

	}

	public IEnumerator startStage(){
		setStageActive(false);
		loadManagers();
		gameObject.SetActive(true);
		// getEvents fills the list before its first yield, so the list is ready when
		// StartStageCoroutine runs.
		if (events==null){
			StartCoroutine(getEvents());
		}
		yield return StartCoroutine(StartStageCoroutine());
	}

	public virtual IEnumerator StartStageCoroutine(){
		if (stageBgmIdx >= 0){
			StartCoroutine(effectManager.changeBgmCoroutine(stageBgmIdx));
		} else {
			effectManager.stopBgmFadeOutFast();
			effectManager.setCurrBgm(0);
		}
		
		// The fixed three seconds pass before the fade flag is checked, and the flag is then
		// polled every 0.1 seconds.
		yield return new WaitForSeconds(3f);
		while (!UIManager.uiFadeOver){
			yield return new WaitForSeconds(0.1f);
		}
			
		setStageActive(true);
		gameManager.setGameActive();
	}

	public void setStageActive(bool enable){
		enableColliders(enable);
	}

	public void setBgm(int idx){
		stageBgmIdx = idx;
	}

	private void enableColliders(bool enable){
		// By default only active colliders are returned, so colliders under inactive children keep
		// their state.
		Collider2D[] col = GetComponentsInChildren<Collider2D>();

		foreach (Collider2D c in col){
			c.enabled = enable;
		}
	}

	public IEnumerator getEvents(){
		Transform tf = transform;

		_events = new List<GameObject>();
		for (int i = 0; i < tf.childCount; i++){
			GameObject obj = tf.GetChild(i).gameObject;

			if (obj.CompareTag("event")){
				EventEditor[] eventEditors = obj.GetComponents<EventEditor>();
				foreach (EventEditor e in eventEditors){
					// A NullReferenceException from one editor is swallowed, so the rest are still
					// initialised and the object is still listed.
					try {
						e.initiateEventEditor();
					} catch (System.NullReferenceException){
					}
				}

				events.Add(obj);
			}
		}

		yield return new WaitForSeconds(Utilities.loadTerm);
	}

	/// <summary>
	/// Returns the first EventEditor on the first event child with exactly this name, or null. The
	/// events list must already be collected.
	/// </summary>
	public EventEditor getEventEditor(string eventName){
		foreach (GameObject obj in events){
			if (obj.name.Equals(eventName)){
				return obj.GetComponent<EventEditor>();
			}
		}
		return null;
	}

	private void loadManagers(){
		GameObject gameManagerObject = GameObject.FindGameObjectWithTag("gameManager");
		gameManager = gameManagerObject.GetComponent<GameManager>();
		stageManager = gameManagerObject.GetComponent<StageManager>();
		triggerManager = gameManagerObject.GetComponent<TriggerManager>();
		uiManager = gameManagerObject.GetComponent<UIManager>();
		effectManager = gameManagerObject.GetComponent<EffectManager>();
	}
}
