using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;

/// <summary>
/// 游戏平台工具
/// </summary>
public class PlatformToolStart
{
#if UNITY_EDITOR
	public static string PlatformString
	{
		get
		{
			return "android";
		}
	}
	public static string PlatformStringInEditor
	{
		get
		{
			return "win";
		}
	}
#elif UNITY_IPHONE
   public static string PlatformString {
		get {
			return "ios";
		}
	}
	public static string PlatformStringInEditor {
		get {
			return "ios";
		}
	}
#else
	public static string PlatformString
	{
		get
		{
			return "android";
		}
	}
	public static string PlatformStringInEditor
	{
		get
		{
			return "win";
		}
	}
#endif
}
