/*
 * Exposes the native service to Unity code through the ISolvoRio and ISolvoRioExtend interfaces.
 * Outgoing calls are synchronous. Dictionary arguments are flattened by
 * SolvoRioUtil.dictionaryToString, and native string pointers are copied with
 * Marshal.PtrToStringAnsi. Asynchronous results come back as a "what=..&code=..&msg=.." string to
 * SolvoRioListener, which hands retCode and msg to the matching static SolvoRioEngine method. A
 * separate Android proxy path feeds SolvoRioEngine.ImmediateMessage directly. InitGASDK wires both
 * return paths before it starts native init.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

namespace SolvoRio.Parent
{
	/// <summary>
	/// Unity-side bridge to the native service. Each call forwards straight to ExternDllManager,
	/// and results come back as messages to SolvoRioListener on this object.
	/// </summary>
	public class SolvoRio : SolvoRioSingletonForMono<SolvoRio>, ISolvoRio, ISolvoRioExtend
	{
		/// <summary>
		/// The native side is given this GameObject's name ("__SolvoRio(Singleton)" from the
		/// singleton base) and a method name to send messages to. Renaming either stops results
		/// from arriving.
		/// </summary>
		public void SetListener(string functionName)
		{
			ExternDllManager.SolvoRio_nativeRegister(gameObject.name, functionName);
		}

		/// <summary>
		/// Registers the proxy callback, then the message listener, and only then starts native
		/// init, so both return paths are in place before init can report back.
		/// </summary>
		public void InitGASDK(string gameId, string gameName, bool isLandScape)
		{
			// Register replaces any earlier callback, so a second InitGASDK call keeps only this
			// delegate. Messages on this path skip parsing and go straight to ImmediateMessage.
			UnityCallbackUtils.Register(delegate (string msg)
			{
				SolvoRioEngine.ImmediateMessage(msg);
			});
			// Must equal the name of the private SolvoRioListener method below, which has no
			// caller in this class.
			SetListener("SolvoRioListener");
			ExternDllManager.SolvoRio_nativeInit(gameId, gameName, isLandScape);
		}

		public void Login(bool isAutologin, string extra)
		{
			ExternDllManager.SolvoRio_nativeLogin(isAutologin, extra);
		}

		/// <summary>
		/// payinfo must not be null. Its fields are sent as they are, including whatever
		/// exchangeRate the constructor set.
		/// </summary>
		public void Pay(RenmeRa payinfo)
		{
			ExternDllManager.SolvoRio_nativePay(payinfo.zoneId, payinfo.productId, payinfo.productName, payinfo.productPrice, payinfo.exchangeRate, payinfo.extra);
		}

		public void SwitchUser()
		{
			ExternDllManager.SolvoRio_nativeSwitchUser();
		}

		public void UserCenter()
		{
			ExternDllManager.SolvoRio_nativeUserCenter();
		}

		public void EnableDebugGA()
		{
			ExternDllManager.SolvoRio_nativeDebugMode();
		}

		public void ShowToolBar()
		{
			ExternDllManager.SolvoRio_nativeShowToolbar();
		}

		public void HideToolBar()
		{
			ExternDllManager.SolvoRio_nativeHideToolbar();
		}

		public void ScanCodeLogin()
		{
			ExternDllManager.SolvoRio_nativeScanCodeLogin();
		}

		public bool HasUserCenter()
		{
			return ExternDllManager.SolvoRio_nativeHasUserCenter();
		}

		public bool HasSwitchUser()
		{
			return ExternDllManager.SolvoRio_nativeHasSwitchUser();
		}

		public bool HasQuitDialog()
		{
			return ExternDllManager.SolvoRio_nativeHasQuitDialog();
		}

		public void QuitGameBtn()
		{
			ExternDllManager.SolvoRio_nativeQuitGameBtn();
		}

		/// <summary>
		/// A null or empty maps sends an empty extra string. Values in maps must not be null,
		/// because dictionaryToString reads each one.
		/// </summary>
		public void LoginOkNorraVel(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, Dictionary<string, string> maps)
		{
			string extra = SolvoRioUtil.dictionaryToString(maps);
			ExternDllManager.SolvoRio_nativeLoginOkNorraVel(roleId, roleName, roleLevel, zoneId, zoneName, extra);
		}

		public void CreateRoleNorraVel(string roleId, string roleName, string roleLevel, string zoneId, string zoneName, Dictionary<string, string> maps)
		{
			string extra = SolvoRioUtil.dictionaryToString(maps);
			ExternDllManager.SolvoRio_nativeCreateRoleNorraVel(roleId, roleName, roleLevel, zoneId, zoneName, extra);
		}

		public void RoleLevelUpNorraVel(string roleId, string roleName, string zoneId, string zoneName, string level, Dictionary<string, string> maps)
		{
			string extra = SolvoRioUtil.dictionaryToString(maps);
			ExternDllManager.SolvoRio_nativeRoleLevelUpNorraVel(roleId, roleName, zoneId, zoneName, level, extra);
		}

		public int GetPlatformId()
		{
			return ExternDllManager.SolvoRio_nativeGetPlatformId();
		}

		public void SetZoneId(string id)
		{
			ExternDllManager.SolvoRio_nativeSetZoneId(id);
		}

		public void SetActivity()
		{
			ExternDllManager.SolvoRio_nativeSetActivity();
		}

		public bool IsLogined()
		{
			return ExternDllManager.SolvoRio_nativeIsLogined();
		}

		public bool HasOfflineLogin()
		{
			return ExternDllManager.SolvoRio_nativeHasOffelineLogin();
		}

		public void OfflineLogin()
		{
			ExternDllManager.SolvoRio_nativeOfflineLogin();
		}

		public bool HasRealNameAuth()
		{
			return ExternDllManager.SolvoRio_nativeHasRealNameAuth();
		}

		public void RealNameAuth()
		{
			ExternDllManager.SolvoRio_nativeRealNameAuth();
		}

		/// <summary>
		/// PtrToStringAnsi copies the native ANSI string into a managed string and returns null
		/// when the pointer is zero.
		/// </summary>
		public string GetUserInfo()
		{
			return Marshal.PtrToStringAnsi(ExternDllManager.SolvoRio_nativeGetUserInfo());
		}

		public void OnGAEvent(string gameId, string eventType, string eventData, int policyType, bool isCollectBaseData)
		{
			ExternDllManager.SolvoRio_nativeOnEvent(gameId, eventType, eventData, policyType, isCollectBaseData);
		}

		public bool isHasJoinQQGroup()
		{
			return ExternDllManager.SolvoRio_nativeisHasJoinQQGroup();
		}

		public void joinQQGroup()
		{
			ExternDllManager.SolvoRio_nativejoinQQGroup();
		}

		/// <summary>
		/// From here on, the explicit ISolvoRioExtend members can be reached only through an
		/// ISolvoRioExtend reference. SolvoRioEngine.Instance is typed ISolvoRio, so a cast is
		/// needed.
		/// </summary>
		void ISolvoRioExtend.LoginExtend(int type, Dictionary<string, string> maps)
		{
			string extra = SolvoRioUtil.dictionaryToString(maps);
			ExternDllManager.SolvoRio_nativeLoginExtend(type, extra);
		}

		void ISolvoRioExtend.SendMobileCode(string mobile, Dictionary<string, string> maps)
		{
			string extra = SolvoRioUtil.dictionaryToString(maps);
			ExternDllManager.SolvoRio_nativeSendMobileCode(mobile, extra);
		}

		string ISolvoRioExtend.GetGaAccountList()
		{
			// Follows the same copy rule as GetUserInfo: a zero pointer gives null.
			return Marshal.PtrToStringAnsi(ExternDllManager.SolvoRio_nativeGetGaAccountList());
		}

		void ISolvoRioExtend.CheckActived(string userId, string channelId, string account)
		{
			ExternDllManager.SolvoRio_nativeCheckActived(userId, channelId, account);
		}

		void ISolvoRioExtend.ShowActivieView()
		{
			ExternDllManager.SolvoRio_nativeShowActivieView();
		}

		void ISolvoRioExtend.CloseActiveView()
		{
			ExternDllManager.SolvoRio_nativeCloseActiveView();
		}

		bool ISolvoRioExtend.CallFunction(string functionName, Dictionary<string, string> maps)
		{
			string extra = SolvoRioUtil.dictionaryToString(maps);
			return ExternDllManager.SolvoRio_nativeCallFunction(functionName, extra);
		}

		public void Share(int platName, string shareParams, int type)
		{
			ExternDllManager.SolvoRio_nativeShare(platName, shareParams, type);
		}

		public void ShareWithUI(string shareParams, int type)
		{
			ExternDllManager.SolvoRio_nativeShareWithUI(shareParams, type);
		}

		/// <summary>
		/// A null or empty openId is only logged and never reaches the native side.
		/// </summary>
		void ISolvoRioExtend.PushBindAccount(string openId)
		{
			if (string.IsNullOrEmpty(openId))
			{
				Debug.Log("openId is null ");
			}
			else
			{
				ExternDllManager.SolvoRio_nativePushBindAccount(openId);
			}
		}

		void ISolvoRioExtend.FunLogin(Dictionary<string, string> maps)
		{
			string extra = SolvoRioUtil.dictionaryToString(maps);
			ExternDllManager.SolvoRio_nativeFunLogin(extra);
		}

		void ISolvoRioExtend.SetLocalLanguage(string language)
		{
			ExternDllManager.SolvoRio_nativeSetLocalLanguage(language);
		}

		void ISolvoRioExtend.OpenBaseWeb(string url)
		{
			ExternDllManager.SolvoRio_nativeOpenBaseWeb(url);
		}

		void ISolvoRioExtend.BindLocalNotification(Dictionary<string, string> maps)
		{
			ExternDllManager.SolvoRio_nativeBindLocalNotification(SolvoRioUtil.dictionaryToString(maps));
		}

		string ISolvoRioExtend.CallFuncWithSync(string functionName, Dictionary<string, string> maps)
		{
			string extra = SolvoRioUtil.dictionaryToString(maps);
			// A zero pointer returned for a synchronous call comes back as null.
			return Marshal.PtrToStringAnsi(ExternDllManager.SolvoRio_nativeCallFuncWithSync(functionName, extra));
		}

		/// <summary>
		/// Private; the native side reaches it by the name given in SetListener. For example,
		/// "what=3&amp;code=0&amp;msg={..}" gives what 3, retCode 0 and json "{..}", and what then
		/// picks the SolvoRioEngine method. A what value not listed falls through the switch and is
		/// dropped.
		/// </summary>
		private void SolvoRioListener(string message)
		{
			Dictionary<string, string> dictionary = SolvoRioUtil.stringToDictionary(message);
			// A null message yields an empty dictionary, so this lookup throws
			// KeyNotFoundException. An unparsable message yields "1000" for what and code. A
			// non-numeric code or what makes Convert.ToInt32 throw FormatException.
			int retCode = Convert.ToInt32(dictionary["code"]);
			int what = Convert.ToInt32(dictionary["what"]);
			string json = dictionary["msg"];
			switch (what)
			{
			// These five login kinds share one engine method. what is passed on so LoginResult can
			// name the kind for typed listeners.
			case (int)SolvoRioType.NORRAVEL_LOGIN:
			case (int)SolvoRioType.NORRAVEL_SCANCODE_LOGIN:
			case (int)SolvoRioType.NORRAVEL_ACCOUNT_BIND:
			case (int)SolvoRioType.NORRAVEL_REALNAME_AUTH:
			case (int)SolvoRioType.NORRAVEL_THIRD_PARY_LOGIN:
				SolvoRioEngine.LoginResult(retCode, json, what);
				break;
			case (int)SolvoRioType.NORRAVEL_LOGOUT:
				// Logout and quit ignore the parsed code and json; listeners receive the enum
				// constant itself as retCode.
				SolvoRioEngine.LogoutResult((int)SolvoRioType.NORRAVEL_LOGOUT);
				break;
			case (int)SolvoRioType.NORRAVEL_PAY:
				SolvoRioEngine.PayResult(retCode, json);
				break;
			// Init passes only retCode, and the msg text is dropped.
			case (int)SolvoRioType.NORRAVEL_INIT:
				SolvoRioEngine.InitResult(retCode);
				break;
			case (int)SolvoRioType.NORRAVEL_QUIT:
				SolvoRioEngine.QuitGameResult((int)SolvoRioType.NORRAVEL_QUIT);
				break;
			case (int)SolvoRioType.NORRAVEL_OFFLINE_LOGIN:
				SolvoRioEngine.OfflineLoginResult(retCode, json);
				break;
			case (int)SolvoRioType.NORRAVEL_NEED_CHECK_ACTIVED:
				SolvoRioEngine.CheckActivedResult(retCode);
				break;
			case (int)SolvoRioType.NORRAVEL_ACTIVE_RESULT:
				SolvoRioEngine.ActivedResult(retCode, json);
				break;
			case (int)SolvoRioType.NORRAVEL_GA_SENDMOBILE_CODE:
				SolvoRioEngine.MobileCodeResult(retCode, json);
				break;
			case (int)SolvoRioType.NORRAVEL_CALL_FUNCTION:
				SolvoRioEngine.CallFunctionResult(retCode, json);
				break;
			case (int)SolvoRioType.NORRAVEL_SHARE:
				SolvoRioEngine.ShareResult(retCode, json);
				break;
			case (int)SolvoRioType.NORRAVEL_XG_PUSH:
				SolvoRioEngine.PushResult(retCode, json);
				break;
			case (int)SolvoRioType.NORRAVEL_RECORDER_CODE:
				SolvoRioEngine.RecordResult(retCode, json);
				break;
			case (int)SolvoRioType.NORRAVEL_VOICE_CODE:
				SolvoRioEngine.VoiceResult(retCode, json);
				break;
			case (int)SolvoRioType.NORRAVEL_BARRAGE_CODE:
				SolvoRioEngine.BarrageResult(retCode, json);
				break;
			// An immediate message arriving here takes the same engine path as one from the
			// Android proxy.
			case (int)SolvoRioType.NORRAVEL_IMMEDIATE:
				SolvoRioEngine.ImmediateMessage(json);
				break;
			}
		}
	}
}
