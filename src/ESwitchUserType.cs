/*
 * Names two switch cases, HealthSystem at 0 and ChangeAccount at 1.
 */
using UnityEngine;
using DG.Tweening;

public enum ESwitchUserType
{
    HealthSystem,
    ChangeAccount
}
