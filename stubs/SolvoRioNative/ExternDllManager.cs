// Stand-in for the native game-service SDK behind ExternDllManager (sign-in, pay, share; a plain
// stand-in, not the maker's code). Every call is recorded in `calls` as "Name(arg, ...)" without the
// "SolvoRio_native" prefix. Results go back at once, inside the call, as the native side sends them:
// "what=<n>&code=<c>&msg=<text>" through GameObject.Find(object).SendMessage(method, message).
// Strings come back as ANSI pointers from Marshal.StringToHGlobalAnsi (never freed, as a device keeps
// them alive).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

public static class ExternDllManager
{
    public static readonly List<string> calls = new List<string>();
    public static string objectName;
    public static string methodName;
    public static bool isLogined;
    // The user id sent in the login result.
    public static string userId = "10001";
    // For tests only: when true, pay answers paid (code 0, msg the order); otherwise unpaid
    // (code -1, msg "unpaid"), as no real payment can happen here.
    public static bool payPaidForTests;

    // For tests: back to the state before any call.
    public static void Reset()
    {
        calls.Clear();
        objectName = null;
        methodName = null;
        isLogined = false;
        userId = "10001";
        payPaidForTests = false;
    }

    static void Record(string name, params object[] args)
    {
        string[] parts = new string[args.Length];
        for (int i = 0; i < args.Length; i++)
        {
            parts[i] = args[i] == null ? "null" : args[i].ToString();
        }
        calls.Add(name + "(" + string.Join(", ", parts) + ")");
    }

    // Sends one result to the registered receiver; lost, as on a device, when none is found.
    static void Send(int what, int code, string msg)
    {
        string message = "what=" + what + "&code=" + code + "&msg=" + msg;
        if (objectName == null || methodName == null)
        {
            return;
        }
        GameObject receiver = GameObject.Find(objectName);
        if (receiver != null)
        {
            receiver.SendMessage(methodName, message);
        }
    }

    static IntPtr Ansi(string s)
    {
        return Marshal.StringToHGlobalAnsi(s);
    }

    public static void SolvoRio_nativeRegister(string gameObjectName, string functionName)
    {
        Record("Register", gameObjectName, functionName);
        objectName = gameObjectName;
        methodName = functionName;
    }

    public static void SolvoRio_nativeInit(string gameId, string gameName, bool isLandScape)
    {
        Record("Init", gameId, gameName, isLandScape);
        Send(8, 0, "");
    }

    public static void SolvoRio_nativeLogin(bool isAutologin, string extra)
    {
        Record("Login", isAutologin, extra);
        isLogined = true;
        Send(1, 0, "{\"userId\":\"" + userId + "\"}");
    }

    public static void SolvoRio_nativePay(string zoneId, string productId, string productName, int productPrice, int exchangeRate, string extra)
    {
        Record("Pay", zoneId, productId, productName, productPrice, exchangeRate, extra);
        if (payPaidForTests)
        {
            Send(3, 0, "{\"zoneId\":\"" + zoneId + "\",\"productId\":\"" + productId + "\",\"productPrice\":" + productPrice + "}");
        }
        else
        {
            Send(3, -1, "unpaid");
        }
    }

    public static void SolvoRio_nativeSwitchUser()
    {
        Record("SwitchUser");
        isLogined = false;
        Send(7, 0, "");
    }

    public static void SolvoRio_nativeQuitGameBtn()
    {
        Record("QuitGameBtn");
        Send(4, 0, "");
    }

    public static bool SolvoRio_nativeIsLogined()
    {
        Record("IsLogined");
        return isLogined;
    }

    public static void SolvoRio_nativeUserCenter()
    {
        Record("UserCenter");
    }

    public static void SolvoRio_nativeDebugMode()
    {
        Record("DebugMode");
    }

    public static void SolvoRio_nativeShowToolbar()
    {
        Record("ShowToolbar");
    }

    public static void SolvoRio_nativeHideToolbar()
    {
        Record("HideToolbar");
    }

    public static void SolvoRio_nativeScanCodeLogin()
    {
        Record("ScanCodeLogin");
    }

    public static void SolvoRio_nativeSetActivity()
    {
        Record("SetActivity");
    }

    public static void SolvoRio_nativeOfflineLogin()
    {
        Record("OfflineLogin");
    }

    public static void SolvoRio_nativeRealNameAuth()
    {
        Record("RealNameAuth");
    }

    public static void SolvoRio_nativejoinQQGroup()
    {
        Record("joinQQGroup");
    }

    public static void SolvoRio_nativeShowActivieView()
    {
        Record("ShowActivieView");
    }

    public static void SolvoRio_nativeCloseActiveView()
    {
        Record("CloseActiveView");
    }

    public static bool SolvoRio_nativeHasUserCenter()
    {
        Record("HasUserCenter");
        return false;
    }

    public static bool SolvoRio_nativeHasSwitchUser()
    {
        Record("HasSwitchUser");
        return false;
    }

    public static bool SolvoRio_nativeHasQuitDialog()
    {
        Record("HasQuitDialog");
        return false;
    }

    public static bool SolvoRio_nativeHasOffelineLogin()
    {
        Record("HasOffelineLogin");
        return false;
    }

    public static bool SolvoRio_nativeHasRealNameAuth()
    {
        Record("HasRealNameAuth");
        return false;
    }

    public static bool SolvoRio_nativeisHasJoinQQGroup()
    {
        Record("isHasJoinQQGroup");
        return false;
    }

    public static int SolvoRio_nativeGetPlatformId()
    {
        Record("GetPlatformId");
        return 0;
    }

    public static IntPtr SolvoRio_nativeGetUserInfo()
    {
        Record("GetUserInfo");
        return Ansi("");
    }

    public static IntPtr SolvoRio_nativeGetGaAccountList()
    {
        Record("GetGaAccountList");
        return Ansi("");
    }

    public static void SolvoRio_nativeLoginOkNorraVel(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, string extra)
    {
        Record("LoginOkNorraVel", roleId, roleName, roleLevel, zoneId, zoneName, extra);
    }

    public static void SolvoRio_nativeCreateRoleNorraVel(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, string extra)
    {
        Record("CreateRoleNorraVel", roleId, roleName, roleLevel, zoneId, zoneName, extra);
    }

    public static void SolvoRio_nativeRoleLevelUpNorraVel(string roleId, string roleName, string zoneId, string zoneName, string level, string extra)
    {
        Record("RoleLevelUpNorraVel", roleId, roleName, zoneId, zoneName, level, extra);
    }

    public static void SolvoRio_nativeSetZoneId(string id)
    {
        Record("SetZoneId", id);
    }

    public static void SolvoRio_nativeLoginExtend(int type, string extra)
    {
        Record("LoginExtend", type, extra);
    }

    public static void SolvoRio_nativeSendMobileCode(string mobile, string extra)
    {
        Record("SendMobileCode", mobile, extra);
    }

    public static void SolvoRio_nativeCheckActived(string userId, string channelId, string account)
    {
        Record("CheckActived", userId, channelId, account);
    }

    public static void SolvoRio_nativeShare(int platName, string shareParams, int type)
    {
        Record("Share", platName, shareParams, type);
    }

    public static void SolvoRio_nativeShareWithUI(string shareParams, int type)
    {
        Record("ShareWithUI", shareParams, type);
    }

    public static void SolvoRio_nativePushBindAccount(string openId)
    {
        Record("PushBindAccount", openId);
    }

    public static void SolvoRio_nativeFunLogin(string map)
    {
        Record("FunLogin", map);
    }

    public static void SolvoRio_nativeSetLocalLanguage(string language)
    {
        Record("SetLocalLanguage", language);
    }

    public static void SolvoRio_nativeOpenBaseWeb(string url)
    {
        Record("OpenBaseWeb", url);
    }

    public static void SolvoRio_nativeBindLocalNotification(string map)
    {
        Record("BindLocalNotification", map);
    }

    public static void SolvoRio_nativeOnEvent(string gameId, string eventType, string eventData, int policyType, bool isCollectBaseData)
    {
        Record("OnEvent", gameId, eventType, eventData, policyType, isCollectBaseData);
    }

    public static bool SolvoRio_nativeCallFunction(string functionName, string extra)
    {
        Record("CallFunction", functionName, extra);
        return false;
    }

    public static IntPtr SolvoRio_nativeCallFuncWithSync(string functionName, string extra)
    {
        Record("CallFuncWithSync", functionName, extra);
        return Ansi("");
    }
}
