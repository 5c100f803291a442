/*
 * Shows a volume level as a row of six bars with the first volume bars active; up and down move
 * one bar at a time and stop at 6 and 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class InMenuVolumeUI : MonoBehaviour
{
    public GameObject[] volumeBars;
    public int volume;

    public void volumeBarUp()
    {
        if (volume >= 6) return;
        volumeBars[volume].SetActive(true);
        volume++;
    }

    public void volumeBarDown()
    {
        if (volume <= 0) return;
        volume--;
        volumeBars[volume].SetActive(false);
    }

    /// <summary>
    /// vol must be from 0 to 6 and volumeBars must hold six entries; 4 lights bars 0 to 3 and hides
    /// bars 4 and 5.
    /// </summary>
    public void setVolumeBars(int vol)
    {
        volume = vol;

        for(int i=0; i< vol; i++)
        {
            volumeBars[i].SetActive(true);
        }
        for(int i=vol; i<6; i++)
        {
            volumeBars[i].SetActive(false);
        }
    }
}
