/*
 * Holds shared timing values as read-only properties, a global flag for whether the opening has
 * played, coroutine helpers that wait for key presses, and an int-array formatter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public static class Utilities
{
    public static float loadTerm
    {
        get
        {
            return _loadTerm;
        }
    }

    public static float stageChangeTerm
    {
        get
        {
            return _stageChangeTerm;
        }
    }

    public static float sceneLoadTerm
    {
        get
        {
            return _sceneLoadTerm;
        }
    }

    public static float dialogueTerm
    {
        get
        {
            return _dialogueTerm;
        }
    }

    static float _loadTerm = 0.2f;
    static float _stageChangeTerm = 0.7f;
    static float _sceneLoadTerm = 1f;
    static float _dialogueTerm = 0.2f;

    public static bool openingPlayed = false;

    /// <summary>
    /// Yields one frame at a time until GetKeyDown reports keyCode, so it is meant to run through
    /// StartCoroutine or a yield return.
    /// </summary>
    public static IEnumerator WaitForKeyDown(KeyCode keyCode)
    {
        while (!Input.GetKeyDown(keyCode))
            yield return null;
    }

    public static IEnumerator WaitForAnyKeyDown()
    {
        while (!Input.anyKeyDown)
            yield return null;
    }

    /// <summary>
    /// Formats as "[1, 2, 3]": every element except the last gets a trailing ", ", and an empty
    /// array gives "[ ]".
    /// </summary>
    public static string intArray2string(int[] arr)
    {
        if (arr.Length <= 0) return "[ ]";

        string str = "[";

        for (int i = 0; i < arr.Length - 1; i++)
        {
            str += arr[i];
            str += ", ";
        }
        str += arr[arr.Length - 1];
        str += "]";

        return str;
    }
}
