using System.Collections.Generic;

namespace SolvoRio.Parent
{
    //give for 9G_SDK_Basic
    /// <summary>
    /// call android function
    /// 参数名存储android
    /// </summary>
    public enum SolvoRioType
    {
            /// <summary>
            /// 通用SDK登录回调
            /// 通用SDK登录回调
            /// </summary>
            NORRAVEL_LOGIN = 1,

            /// <summary>
            /// 支付
            /// 支付
            /// </summary>
            NORRAVEL_PAY = 3,

            /// <summary>
            /// 通用SDK退出帐号回调
            /// 通用SDK退出帐号回调
            /// </summary>
            NORRAVEL_LOGOUT = 7,

            /// <summary>
            /// 通用SDK初始化回调
            /// </summary>
            NORRAVEL_INIT = 8,

            /// <summary>
            /// 退出游戏
            /// 退出游戏
            /// </summary>
            NORRAVEL_QUIT = 4,

            /// <summary>
            /// 扫码登录
            /// 扫码登录
            /// </summary>
            NORRAVEL_SCANCODE_LOGIN = 25,

            /// <summary>
            /// 登陆之后如果有离线登录，游戏或SDK提醒用户是否绑定账号
            /// 登陆之后如果有离线登录，游戏或SDK提醒用户是否绑定账号
            /// </summary>
            NORRAVEL_OFFLINE_LOGIN = 32,

            /// <summary>
            /// 游戏或SDK提醒用户绑定账号
            /// 游戏或SDK提醒用户绑定账号
            /// </summary>
            NORRAVEL_ACCOUNT_BIND = 33,

            /// <summary>
            /// 游戏或SDK提醒用户实名认证（需要调用实名认证接口
            /// 游戏或SDK提醒用户实名认证（需要调用实名认证接口
            /// </summary>
            NORRAVEL_REALNAME_AUTH = 34,

            /// <summary>
            /// SDK返回原始sdk登录回调-第三方登录
            /// </summary>
            NORRAVEL_THIRD_PARY_LOGIN = 38,

            //激活码

            NORRAVEL_NEED_CHECK_ACTIVED = 48,
            /// <summary>
            /// Codes in this enum are neither contiguous nor in numeric order in the source, so
            /// match by value and never renumber.
            /// </summary>
            NORRAVEL_ACTIVE_RESULT = 49,

            NORRAVEL_GA_SENDMOBILE_CODE = 53,
            NORRAVEL_CALL_FUNCTION = 81,
            NORRAVEL_SHARE = 82,
            NORRAVEL_RECORDER_CODE = 83,
            NORRAVEL_VOICE_CODE = 84,
            NORRAVEL_BARRAGE_CODE = 85,
            NORRAVEL_XG_PUSH = 97,
            /// <summary>
            /// Values are the callback codes named for the Android side, so they must match it.
            /// </summary>
            NORRAVEL_IMMEDIATE = 100,
    }

    /// <summary>
    /// DALTEBEX 游戏SDK 接口
    /// </summary>
    public interface ISolvoRio : ISolvoRioExtend
    {
        /// <summary>
        ///  初始游戏SDK 
        /// </summary>
        void InitGASDK(string gameid, string gameName, bool isLandScape);
        void EnableDebugGA();
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="isAutologin">是否自动登录</param>
        /// <param name="extra">附加参数（如：扫码登录传code）</param>
        void Login(bool isAutologin, string extra);

        /// <summary>
        /// 切换账号
        /// </summary>
        void SwitchUser();

        /// <summary>
        /// 用户中心
        /// </summary>
        void UserCenter();

        /// <summary>
        /// 扫码登录
        /// </summary>
        void ScanCodeLogin();

        /// <summary>
        /// 是否登录
        /// </summary>
        bool IsLogined();

        /// <summary>
        /// 是否已经离线登录
        /// </summary>
        bool HasOfflineLogin();

        /// <summary>
        /// 离线登录
        /// </summary>
        void OfflineLogin();

        /// <summary>
        /// 是否已经实名认证
        /// </summary>
        bool HasRealNameAuth();

        /// <summary>
        /// 实名认证
        /// </summary>
        void RealNameAuth();

        /// <summary>
        /// 获取用户信息
        /// </summary>
        string GetUserInfo();

        /// <summary>
        /// 支付
        /// </summary>
        void Pay(RenmeRa payinfo);

        /// <summary>
        /// 显示SDK悬浮窗
        /// </summary>
        void ShowToolBar();

        /// <summary>
        /// 隐藏SDK悬浮窗
        /// </summary>
        void HideToolBar();

        /// <summary>
        /// 获取渠道id
        /// </summary>
        /// <returns>渠道id</returns>
        int GetPlatformId();

        /// <summary>
        /// 设置、选择、上传区服ID
        /// </summary>
        void SetZoneId(string id);

        /// <summary>
        /// 设置Activity
        /// </summary>
        void SetActivity();

        /// <summary>
        /// 九天统计
        /// </summary>
        void OnGAEvent(string gameId, string eventType, string eventData, int policyType, bool isCollectBaseData);

        #region 高级SDK都会有的

        /// <summary>
        /// 是否有用户中心
        /// </summary>
        bool HasUserCenter();

        /// <summary>
        ///  是否有切换账号
        /// </summary>
        bool HasSwitchUser();

        /// <summary>
        /// 是否用SDK的退出框
        /// </summary>
        bool HasQuitDialog();

        /// <summary>
        /// 退出游戏 
        /// </summary>
        void QuitGameBtn();

        /// <summary>
        /// The role level comes before the zone here and in CreateRoleNorraVel.
        /// </summary>
        void LoginOkNorraVel(string roleID, string roleName, string roleLevel,
        string zoneId, string zoneName, Dictionary<string, string> maps);

        void CreateRoleNorraVel(string roleId, string roleName,
            string roleLevel, string zoneId, string zoneName, Dictionary<string, string> maps);

        /// <summary>
        /// Here the level comes after the zone name, unlike the two calls above, so check the
        /// argument order.
        /// </summary>
        void RoleLevelUpNorraVel(string roleId, string roleName,
            string zoneId, string zoneName, string level, Dictionary<string, string> maps);

        #endregion
        #region 机器人检查方法    
        /// <summary>
        /// Lowercase names, unlike the rest of the interface.
        /// </summary>
        bool isHasJoinQQGroup();
        void joinQQGroup();

        #endregion

    }
}
