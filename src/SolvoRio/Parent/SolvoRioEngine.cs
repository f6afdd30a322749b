/*
 * Fans native results out to game code through static C# events, one per result kind, and gives
 * lazy access to the platform through Instance. SolvoRio.SolvoRioListener and the Android proxy
 * callback call the static *Result methods. Each method raises its event only if something is
 * subscribed, and nothing is stored, so a result that arrives before anyone subscribes is lost.
 * The events are static, so a subscriber stays attached until it unsubscribes.
 */
namespace SolvoRio.Parent
{
	public class SolvoRioEngine
	{
		/// <summary>
		/// Each handler signature mirrors what its *Result method receives: retCode alone where
		/// SolvoRioListener drops msg, otherwise retCode and the msg text.
		/// </summary>
		public delegate void InitCompleteHandler(int retCode);

		public delegate void LoginCompleteHandler(int retCode, string json);

		public delegate void LoginCompleteWithTypeHandler(int retCode, string eventType, string json);

		public delegate void PayCompleteHandler(int retCode, string orderJson);

		public delegate void LogoutCompleteHandler(int retCode);

		public delegate void QuitGameButtonCompleteHandler(int retCode);

		public delegate void OfflineLoginCompleteHandler(int retCode, string json);

		public delegate void CheckActivedCompleteHandler(int retCode);

		public delegate void ActiveResultCompleteHandler(int retCode, string json);

		public delegate void SendMobileCodeCompleteHandler(int retCode, string json);

		public delegate void CallFunctionCompleteHandler(int retCode, string json);

		public delegate void ShareCompleteHandler(int retCode, string json);

		public delegate void PushCompleteHandler(int retCode, string json);

		public delegate void RecordCompleteHandler(int retCode, string json);

		public delegate void VoiceCompleteHandler(int retCode, string json);

		public delegate void BarrageCompleteHandler(int retCode, string json);

		public delegate void ImmediateMessageHandler(string json);

		private static ISolvoRio _basePlatform;

		/// <summary>
		/// First access creates the singleton GameObject through SolvoRio.Instance and caches it as
		/// ISolvoRio; later reads reuse the cache. ISolvoRioExtend members need a cast from this
		/// reference.
		/// </summary>
		public static ISolvoRio Instance
		{
			get
			{
				if (_basePlatform == null)
				{
					_basePlatform = SolvoRio.Instance;
				}
				return _basePlatform;
			}
		}

		public static event InitCompleteHandler OnInitComplete;

		public static event LogoutCompleteHandler OnLogoutComplete;

		public static event QuitGameButtonCompleteHandler OnQuitGameButtonComplete;

		public static event LoginCompleteHandler OnLoginComplete;

		/// <summary>
		/// Raised for the same result as OnLoginComplete and before it, with the login kind given
		/// as a name string.
		/// </summary>
		public static event LoginCompleteWithTypeHandler OnLoginCompleteWithType;

		public static event PayCompleteHandler OnPayComplete;

		public static event OfflineLoginCompleteHandler OnOfflineLoginComplete;

		public static event CheckActivedCompleteHandler OnCheckActivedComplete;

		public static event ActiveResultCompleteHandler OnActiveResultComplete;

		public static event SendMobileCodeCompleteHandler OnMobileCodeComplete;

		public static event CallFunctionCompleteHandler OnCallFunctionComplete;

		public static event ShareCompleteHandler OnShareComplete;

		public static event PushCompleteHandler OnPushComplete;

		public static event RecordCompleteHandler OnRecordComplete;

		public static event VoiceCompleteHandler OnVoiceComplete;

		public static event BarrageCompleteHandler OnBarrageComplete;

		public static event ImmediateMessageHandler OnImmediateMessage;

		/// <summary>
		/// Subscribers run synchronously on the caller's thread. An exception thrown by one stops
		/// the rest of the chain and propagates to the caller; the same holds for every *Result
		/// method.
		/// </summary>
		public static void InitResult(int retCode)
		{
			if (SolvoRioEngine.OnInitComplete != null)
			{
				SolvoRioEngine.OnInitComplete(retCode);
			}
		}

		/// <summary>
		/// Typed subscribers get a name for what. For example, what equal to
		/// NORRAVEL_SCANCODE_LOGIN gives "NORRAVEL_SCANCODE_LOGIN", and any value outside the five
		/// login kinds gives "UNKNOWN", including the default 0 unless a kind has that value.
		/// </summary>
		public static void LoginResult(int retCode, string json, int what = 0)
		{
			if (SolvoRioEngine.OnLoginCompleteWithType != null)
			{
				string eventType = null;
				switch (what)
				{
				case (int)SolvoRioType.NORRAVEL_SCANCODE_LOGIN:
					eventType = "NORRAVEL_SCANCODE_LOGIN";
					break;
				case (int)SolvoRioType.NORRAVEL_REALNAME_AUTH:
					eventType = "NORRAVEL_REALNAME_AUTH";
					break;
				case (int)SolvoRioType.NORRAVEL_ACCOUNT_BIND:
					eventType = "NORRAVEL_ACCOUNT_BIND";
					break;
				case (int)SolvoRioType.NORRAVEL_LOGIN:
					eventType = "NORRAVEL_LOGIN";
					break;
				case (int)SolvoRioType.NORRAVEL_THIRD_PARY_LOGIN:
					eventType = "NORRAVEL_THIRD_PARY_LOGIN";
					break;
				default:
					eventType = "UNKNOWN";
					break;
				}
				SolvoRioEngine.OnLoginCompleteWithType(retCode, eventType, json);
			}
			// Plain login subscribers run after the typed ones and get no kind. An exception in a
			// typed handler keeps them from running.
			if (SolvoRioEngine.OnLoginComplete != null)
			{
				SolvoRioEngine.OnLoginComplete(retCode, json);
			}
		}

		public static void PayResult(int retCode, string orderJson)
		{
			if (SolvoRioEngine.OnPayComplete != null)
			{
				SolvoRioEngine.OnPayComplete(retCode, orderJson);
			}
		}

		/// <summary>
		/// Through SolvoRioListener, retCode here is the NORRAVEL_LOGOUT constant, not a native
		/// status.
		/// </summary>
		public static void LogoutResult(int retCode)
		{
			if (SolvoRioEngine.OnLogoutComplete != null)
			{
				SolvoRioEngine.OnLogoutComplete(retCode);
			}
		}

		public static void QuitGameResult(int retCode)
		{
			if (SolvoRioEngine.OnQuitGameButtonComplete != null)
			{
				SolvoRioEngine.OnQuitGameButtonComplete(retCode);
			}
		}

		public static void OfflineLoginResult(int retCode, string json)
		{
			if (SolvoRioEngine.OnOfflineLoginComplete != null)
			{
				SolvoRioEngine.OnOfflineLoginComplete(retCode, json);
			}
		}

		public static void CheckActivedResult(int retCode)
		{
			if (SolvoRioEngine.OnCheckActivedComplete != null)
			{
				SolvoRioEngine.OnCheckActivedComplete(retCode);
			}
		}

		public static void ActivedResult(int retCode, string json)
		{
			if (SolvoRioEngine.OnActiveResultComplete != null)
			{
				SolvoRioEngine.OnActiveResultComplete(retCode, json);
			}
		}

		public static void MobileCodeResult(int retCode, string json)
		{
			if (SolvoRioEngine.OnMobileCodeComplete != null)
			{
				SolvoRioEngine.OnMobileCodeComplete(retCode, json);
			}
		}

		public static void CallFunctionResult(int retCode, string json)
		{
			if (SolvoRioEngine.OnCallFunctionComplete != null)
			{
				SolvoRioEngine.OnCallFunctionComplete(retCode, json);
			}
		}

		public static void ShareResult(int retCode, string json)
		{
			if (SolvoRioEngine.OnShareComplete != null)
			{
				SolvoRioEngine.OnShareComplete(retCode, json);
			}
		}

		public static void PushResult(int retCode, string json)
		{
			if (SolvoRioEngine.OnPushComplete != null)
			{
				SolvoRioEngine.OnPushComplete(retCode, json);
			}
		}

		public static void RecordResult(int retCode, string json)
		{
			if (SolvoRioEngine.OnRecordComplete != null)
			{
				SolvoRioEngine.OnRecordComplete(retCode, json);
			}
		}

		public static void VoiceResult(int retCode, string json)
		{
			if (SolvoRioEngine.OnVoiceComplete != null)
			{
				SolvoRioEngine.OnVoiceComplete(retCode, json);
			}
		}

		public static void BarrageResult(int retCode, string json)
		{
			if (SolvoRioEngine.OnBarrageComplete != null)
			{
				SolvoRioEngine.OnBarrageComplete(retCode, json);
			}
		}

		/// <summary>
		/// This is also the target of the Android proxy path registered in InitGASDK. Subscribers
		/// get messages from both routes with no marker of which route each came from.
		/// </summary>
		public static void ImmediateMessage(string json)
		{
			if (SolvoRioEngine.OnImmediateMessage != null)
			{
				SolvoRioEngine.OnImmediateMessage(json);
			}
		}
	}
}
