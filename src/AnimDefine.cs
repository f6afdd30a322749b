/*
 * Holds the animator state, transition, trigger and parameter names the program refers to, each
 * paired where needed with its Animator.StringToHash value. Callers can then compare against state
 * and transition hashes without hashing strings every frame. The single ids are computed when the
 * class is first initialized. The two key lists are hashed lazily the first time their id-list
 * properties are read, and the results are cached in the same order as the names.
 */
using System.Collections.Generic;
using UnityEngine;

public static class AnimDefine
{
    /// <summary>
    /// Five team on-stage entry clip names. Index i here matches index i of
    /// ReplaceEnterTeamActionIdList.
    /// </summary>
    public static List<string> ReplaceEnterTeamActionKey = new List<string>()
    {
        "A_C_UI_Male_TeamOnStage_01",
        "A_C_UI_Male_TeamOnStage_02",
        "A_C_UI_Male_TeamOnStage_03",
        "A_C_UI_Male_TeamOnStage_04",
        "A_C_UI_Male_TeamOnStage_05",
    };

    /// <summary>
    /// Team idle clip names, hashed in the same order into ReplaceTeamRelaxActionIdList.
    /// </summary>
    public static List<string> ReplaceTeamRelaxActionKey = new List<string>()
    {
        "A_C_UI_Male_TeamIdle_01_01",
        "A_C_UI_Male_TeamIdle_02_01",
        "A_C_UI_Male_TeamIdle_03_01",
        "A_C_UI_Male_TeamIdle_04_01",
        "A_C_UI_Male_TeamIdle_05_01",
    };

    /// <summary>
    /// Null until the matching property is first read; after that it holds the cached hashes.
    /// </summary>
    private static List<int> replaceEnterTeamActionIdList = null;
    private static List<int> replaceTeamRelaxActionIdList = null;

    public static List<int> ReplaceEnterTeamActionIdList
    {
        get
        {
            // The list is built only once, and every caller gets that same instance. Names added
            // to ReplaceEnterTeamActionKey after the first read are never hashed into it.
            if (replaceEnterTeamActionIdList == null)
            {
                replaceEnterTeamActionIdList = new List<int>();
                foreach (var item in ReplaceEnterTeamActionKey)
                {
                    replaceEnterTeamActionIdList.Add(Animator.StringToHash(item));
                }
            }
            return replaceEnterTeamActionIdList;
        }
    }

    public static List<int> ReplaceTeamRelaxActionIdList
    {
        get
        {
            // Same lazy build as the entry list, so later edits to ReplaceTeamRelaxActionKey are
            // likewise not picked up.
            if (replaceTeamRelaxActionIdList == null)
            {
                replaceTeamRelaxActionIdList = new List<int>();
                foreach (var item in ReplaceTeamRelaxActionKey)
                {
                    replaceTeamRelaxActionIdList.Add(Animator.StringToHash(item));
                }
            }

            return replaceTeamRelaxActionIdList;
        }
    }


    public const string ReplaceStateName = "ReplaceActionState";
    public static int   ReplaceStateId   = Animator.StringToHash(ReplaceStateName);

    public const string ReplaceStateLoopName = "ReplaceActionStateLoop";
    public static int   ReplaceStateLoopId   = Animator.StringToHash(ReplaceStateLoopName);

    public const string ReplacePosStateName = "ReplacePosState";
    public static int   ReplacePosStateId   = Animator.StringToHash(ReplacePosStateName);


    public const string GameRelaxStateName = "A_C_Game1_RandomIdle_1";
    public static int   GameRelaxStateId   = Animator.StringToHash(GameRelaxStateName);

    public const string GameOverPosStateName = "A_C_Game1_BadGuyWin_1_Loop";
    public static int   GameOverPosStateId   = Animator.StringToHash(GameOverPosStateName);

    /// <summary>
    /// The name uses the "source -&gt; destination" form, so its hash can be compared with an
    /// animator transition's name hash.
    /// </summary>
    public const string MoveToGameRelaxTransitionName = "Move -> A_C_Game1_RandomIdle_1";
    public static int   MoveToGameRelaxTransitionId   = Animator.StringToHash(MoveToGameRelaxTransitionName);


    public const string MainScreenIdlePosReplaceStateName = "ReplacePos";
    public const string MainScreenIdlePosTrigger          = "Pos";

    /// <summary>
    /// This is the same string as ReplacePosStateName, so MainScreenIdlePosStateId equals
    /// ReplacePosStateId, and IsReplaceState counts it as a replace state.
    /// </summary>
    public const string MainScreenIdlePosStateName = "ReplacePosState";
    public static int   MainScreenIdlePosStateId   = Animator.StringToHash(MainScreenIdlePosStateName);

    public const string MainScreenExitTeamTrigger = "ExitTeam";

    public const string SpeedParams = "Speed";
}
