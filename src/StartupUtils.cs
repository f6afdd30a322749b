/*
 * Reports "wifi" on a local network, otherwise "3g4g", even when offline.
 */
using UnityEngine;

public static class StartupUtils
{
	public static string NetType
	{
		get
		{
			return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ? "wifi" : "3g4g";
		}
	}
}
