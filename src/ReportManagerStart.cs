/*
 * A lazily created singleton whose reports go only to the Unity log.
 */
using UnityEngine;

public class ReportManagerStart : Singleton<ReportManagerStart>
{
    //上报：一行日志，带类型编号
    public void SendReport(GameSendType type, string content)
    {
        Debug.Log("[Report] " + (int)type + " " + content);
    }
}
