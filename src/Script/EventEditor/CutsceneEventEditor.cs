/*
 * Spawns a cutscene prefab and waits until 0.5 s before its cutsceneTerm ends, for example 19.5 s
 * for a term of 20. The parameterless form needs loadCutscene to have cached cutsceneEffect first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class CutsceneEventEditor : EventEditor
{
    public GameObject       cutsceneObj;
    public CutsceneEffect   cutsceneEffect;

    public IEnumerator playCutscene()
    {
        Instantiate(cutsceneObj);
        yield return new WaitForSeconds(cutsceneEffect.cutsceneTerm - 0.5f);
    }
    public IEnumerator playCutscene(GameObject cObj)
    {
        float term = cObj.GetComponent<CutsceneEffect>().cutsceneTerm;
        Instantiate(cObj);
        yield return new WaitForSeconds(term - 0.5f);
    }

    public void loadCutscene()
    {
        cutsceneEffect = cutsceneObj.GetComponent<CutsceneEffect>();    
    }

}
