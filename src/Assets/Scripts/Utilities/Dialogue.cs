/*
 * Declares shared enums for quiz answers, scene and stage names, and difficulty.
 */
using UnityEngine;

public static class Choice
{
    public enum choiceTigerQuiz { ans1, ans2, ans3, none };
}

// 일단은...
public enum sceneName { pond, forest, town, darkness, heaven}
/// <summary>
/// Members take numbers by position, so new stages belong at the end, as with forest2_2 and the
/// entries after it, to keep earlier values unchanged.
/// </summary>
public enum stageName
{
    pond1, pond2, pond3,

    forest1, forest2, forest3, forest4, forest5, forest6, forest7, forest8, forest9, forest10, forest11,

    forest2town, town2forest,

    town1, town2_1, town2_2, town3, town4, town5, town6, town7, town8, town8_2, town9, town10,

    darkness1, darkness2, darkness3, darkness4, darkness5, darkness6, darkness7, darkness8,

    heaven1, heaven2, heaven3,

    forest2_2, forest3_2, heaven1_2,

    town2_gallery,
};
public enum Difficulty { Easy, Medium, Hard};
