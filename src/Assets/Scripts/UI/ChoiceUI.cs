/*
 * Reports the chosen position to whatever handler is stored in the static choiceHandler.
 */
using UnityEngine;

public class ChoiceUI : UIEditor
{
    public delegate void ChoiceHandler(int pos);

    public static ChoiceHandler choiceHandler;

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    //call back

    public void choiceDetect(int pos)
    {
        // With no handler set, the click is ignored and the choice UI stays.
        if (choiceHandler == null)
        {
            return;
        }

        choiceHandler(pos);
        // The choice UI removes itself only after the handler has run.
        Destroy(gameObject);
    }
}
