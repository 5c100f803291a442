/*
 * Base for cutscene objects: destroys its own GameObject cutsceneTerm seconds after Start.
 */
using UnityEngine;

public class CutsceneEffect : MonoBehaviour
{
    public float    cutsceneTerm;
    void Start()
    {
        Destroy(gameObject, cutsceneTerm);
    }
}
