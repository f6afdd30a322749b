/*
 * Declares callback interfaces for a token result and for code and message replies, plus request
 * command ids.
 */
namespace NetEase
{
	public interface GetTokenCallback
	{
		void onResult(AntiCheatResult antiCheatResult);
	}

	public interface HTPCallback
	{
		void onReceive(int code, string msg);
	}

	public enum RequestCmdID
	{
		Cmd_SetConfigData = 16,
		Cmd_SetResponseData,
		Cmd_GetDeviceId = 20
	}
}
