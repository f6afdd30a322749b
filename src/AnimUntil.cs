/*
 * Animator helpers that turn a state's normalized time into seconds and test whether a state hash
 * is one of the replace states.
 */
using UnityEngine;

public sealed class AnimUntil
{
    public static float GetAnimatorStateCurTime(AnimatorStateInfo curStateInfo)
    {
        return curStateInfo.normalizedTime * curStateInfo.length;
    }

    public static bool IsReplaceState(int curStateId)
    {
        return curStateId == AnimDefine.ReplacePosStateId
            || curStateId == AnimDefine.ReplaceStateId
            || curStateId == AnimDefine.ReplaceStateLoopId;
    }
}
