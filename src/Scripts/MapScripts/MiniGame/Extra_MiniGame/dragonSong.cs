using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns the five assigned prefabs one after another, 0.6 seconds apart, and then removes itself.
/// Start launches the coroutine and schedules destruction after 3 seconds. The last spawn happens
/// at 2.4 seconds, so all five appear before the object goes. The copies are not parented to it, so
/// they outlive it.
/// </summary>
public class dragonSong : MonoBehaviour
{
    public GameObject dragonSong1;
    public GameObject dragonSong2;
    public GameObject dragonSong3;
    public GameObject dragonSong4;
    public GameObject dragonSong5;
    // Start is called before the first frame update
    private void Start()
    {
        StartCoroutine(playDragonSong());
        Destroy(gameObject, 3f);
    }

    IEnumerator playDragonSong()
    {
        Instantiate(dragonSong1);
        yield return new WaitForSeconds(0.6f);
        Instantiate(dragonSong2);
        yield return new WaitForSeconds(0.6f);
        Instantiate(dragonSong3);
        yield return new WaitForSeconds(0.6f);
        Instantiate(dragonSong4);
        yield return new WaitForSeconds(0.6f);
        Instantiate(dragonSong5);

    }
}
