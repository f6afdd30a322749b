/*
 * Extra SDK calls that implementers of ISolvoRio must also provide. Most calls pass their options
 * as string dictionaries and either return nothing or report results as bool or string.
 */
using System.Collections.Generic;

namespace SolvoRio.Parent
{
    /// <summary>
    /// 需要调用SDK 功能的 的都在此接口集
    /// </summary>
    public interface ISolvoRioExtend
    {
        /// <summary>
        /// Implementing ISolvoRio also requires every member here.
        /// </summary>
        void LoginExtend(int type, Dictionary<string, string> maps);
        void SendMobileCode(string mobile, Dictionary<string, string> maps);
        string GetGaAccountList();
        void CheckActived(string userId, string channelId, string account);
        void ShowActivieView();
        void CloseActiveView();
        /// <summary>
        /// Returns a bool, whereas CallFuncWithSync below returns a string.
        /// </summary>
        bool CallFunction(string functionName, Dictionary<string, string> maps);
        /// <summary>
        /// The platform and the type are plain ints, not a typed enum.
        /// </summary>
        void Share(int platName, string shareParams, int type);
        void ShareWithUI(string shareParams, int type);
        void PushBindAccount(string openId);

        void FunLogin(Dictionary<string, string> maps);

        void SetLocalLanguage(string language);
        void OpenBaseWeb(string url);

        void BindLocalNotification(Dictionary<string, string> maps);

        /// <summary>
        /// Returns its result as a string, unlike CallFunction.
        /// </summary>
        string CallFuncWithSync(string functionName, Dictionary<string, string> maps);


    }
}
