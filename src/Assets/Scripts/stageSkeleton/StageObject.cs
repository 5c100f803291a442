/*
 * Keeps this component's game object alive across scene loads once it starts.
 */
using UnityEngine;

public class StageObject : MonoBehaviour
{
	public stageName stageName;
	public sceneName sceneName;

	private void Start()
	{
		DontDestroyOnLoad(this);
	}
}
