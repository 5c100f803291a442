/*
 * Attaches ButtonRing to button b's click in Start, so each click logs "ring".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class testButton : MonoBehaviour
{
    public Button b;

    void Start()
    {
        Button btn = b.GetComponent<Button>();
        btn.onClick.AddListener(ButtonRing);
    }

    void ButtonRing()
    {
        Debug.Log("ring");
    }
}
