/*
 * Gathers game-wide settings in one place: enums of text, tip, guide and record IDs, numeric
 * limits, default item IDs, effect and icon asset names, resource paths, shader property IDs and
 * physics layer indices. Callers read the consts and static fields directly through the type name.
 * The static fields that call Application, Shader, LayerMask or Startup are computed once, when
 * the class's static fields are initialised before their first use, and do not change on their own
 * afterwards. The five address properties decide their value again on every read from Startup
 * flags. GetBodyPath is the only ordinary method, and it just fills a name template.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A holder type with no instance state: every member shown is a const, a static field, a static
/// property, a static method or a nested enum. Values are read as GameDefine.defaultMapId or
/// GameDefine.GameTipId.BothKill, and no object is ever needed.
/// </summary>
public class GameDefine
{
    #region struct define
    // ---- 枚举值定义 ----
    public enum LanguageId : uint {
        None = 0,
        /// <summary>
        /// The number 1001 also appears as GameTipId.HuntStartCatch, LoveOccupation and
        /// OpenOccAward. Those are separate enum types or constants, so sharing the number links
        /// nothing between them, and comparing across them needs an explicit cast.
        /// </summary>
        OccChangeShow = 1001,

        /// <summary>
        /// The Hunter members form two blocks. The ...1 members use 211360 to 211366, with 211364
        /// unused, and the ...2 members use 211374 to 211379. Inside each block, source order is
        /// not numeric order: Choosing1 is 211361, ChooseResult1 is 211362 and Waiting1 is 211363.
        /// Code that converts between these names and numbers has to use the explicit values, not
        /// positions in the list.
        /// </summary>
        HunterChoose1 = 211360,
        HunterChoose2 = 211374,
        HunterChoosing1 = 211361,
        HunterChoosing2 = 211375,
        HunterWaiting1 = 211363,
        HunterWaiting2 = 211377,
        HunterChooseResult1 = 211362,
        HunterChooseResult2 = 211376,
        HunterCancleChoose1 = 211365,
        HunterCancleChoose2 = 211378,
        HunterBeOut1 = 211366,
        HunterBeOut2 = 211379,
    }

    /// <summary>
    /// 游戏内指定提示语
    /// </summary>
    public enum GameTipId : uint {
        start_Good = 1,
        start_Bad = 2,

        /// <summary>
        /// The suffix counts down while the value counts up: GoodCountEnd_2 is 3 and GoodCountEnd_1
        /// is 4. GoodCountEnd_3 is listed much later, at 247.
        /// </summary>
        GoodCountEnd_2 = 3,
        GoodCountEnd_1 = 4,

        /// <summary>
        /// Suffix and value match only for _5. LastTask_Count_3 is 6 and LastTask_Count_1 is 7, so
        /// the remaining count can't be read from the number.
        /// </summary>
        LastTask_Count_5 = 5,
        LastTask_Count_3 = 6,
        LastTask_Count_1 = 7,

        /// <summary>
        /// For each round suffix n from 2 to 15, the value is n + 6. For example,
        /// AllBadExistRound_2 is 8, AllBadExistRound_10 is 16 and AllBadExistRound_15 is 21. The
        /// offset holds only inside that range, since 22 belongs to EmergencyMission.
        /// </summary>
        AllBadExistRound_2 = 8,
        AllBadExistRound_3 = 9,
        AllBadExistRound_4 = 10,
        AllBadExistRound_5 = 11,
        AllBadExistRound_6 = 12,
        AllBadExistRound_7 = 13,
        AllBadExistRound_8 = 14,
        AllBadExistRound_9 = 15,
        AllBadExistRound_10 = 16,
        AllBadExistRound_11 = 17,
        AllBadExistRound_12 = 18,
        AllBadExistRound_13 = 19,
        AllBadExistRound_14 = 20,
        AllBadExistRound_15 = 21,
        EmergencyMission = 22,

        BothKill = 23,

        /// <summary>
        /// For the counts 2 to 4, the value is the count plus 22: KillCount_3 is 25. KillCount_More
        /// = 27 follows KillCount_4 directly, and FindKiller takes 28.
        /// </summary>
        KillCount_2 = 24,
        KillCount_3 = 25,
        KillCount_4 = 26,
        KillCount_More = 27,
        FindKiller = 28,

        /// <summary>
        /// The seven Break tips take 30 to 36 with no gaps. The value 29, just before them, is used
        /// by no member.
        /// </summary>
        BreakO2 = 30,
        BreakReactyor = 31,
        BreakBallast = 32,
        BreakLight = 33,
        BreakCom = 34,
        BreakDeck = 35,
        BreakGeological = 36,

        /// <summary>
        /// The 201 block runs without gaps up to GamblerUseSuccess = 211. The next value used is
        /// 213, so 212 belongs to no member.
        /// </summary>
        CurseKill = 201,
        DeludeSuccess = 202,
        StartVote = 203,
        HackerTips1 = 204,
        HackerTips2 = 205,
        AgentBeFind = 206,
        AgentFinishMission = 207,
        KillBeFind = 208,
        BrokeVentKill = 209,
        GamblerUseSkill = 210,
        GamblerUseSuccess = 211,
        // 幻影师
        PhantomTips1 = 213,
        PhantomTips2 = 214,
        PhantomTips3 = 215,
        PhantomTips4 = 216,

        // 巫师
        WitchLockTips = 217,
        // 拯救凶手
        SaveVote = 218,
        SceneSuccess = 219,         // 用巫师技能得知凶手去的方向
        LockSuccess = 220,           // 用巫师技能得知凶手锁定的方向
        AlertSuccess = 221,
        AlertKill = 222,
        LuckerTip = 223,

        // 入狱官
        ImprisonTip_1 = 224,    // 你的技能被封印了
        EliminateTip = 225,     // 技能解封
        ImprisonTip_2 = 226,     //你的技能发动失败
        JailerDie = 227,        //你的技能发动失败，处刑官已死亡
        ImprisonTip_3 = 228,    // 你使用技能封印灾后幸存者，发动成功
        SkillFailure = 229,     // 你的技能发动失败
        // 处刑官
        SentenceTip_1 = 230,
        SentenceTip_2 = 231,     // 所有人都猜对跳出提示
        SentenceTip_3 = 232,     // 猜错了，只猜对了一半
        SentenceTip_4 = 233,     // 猜错了
        // 赦免官
        AbsolveTip_1 = 234,     // 赦免成功
        AbsolveTip_2 = 235,     // 赦免失败
        // 猎人
        AutoReport = 236,             // 检查到尸体自动报告
        HuntRightTarget = 237,        // 猎人猎对目标
        HuntErrorTarget = 238,        // 猎人猎错目标
        WalkToMedical = 239,         // 本轮拯救专家找到了c位
        SurvivorWillWin = 240,      // 幸存者/富豪 胜利条件增加变化
        NewBodyProduce = 241,       // 场上产尸

        // 变形怪
        GhoulEatOneStart = 242,
        GhoulEatOneBody1 = 243,
        GhoulEatOneBody2 = 244,
        /// <summary>
        /// PumpkinPartyStart jumps from 244 to 246, leaving 245 unused. GoodCountEnd_3 then
        /// continues at 247.
        /// </summary>
        PumpkinPartyStart = 246,
        // 战术大师
        GoodCountEnd_3 = 247,				// 还剩3张蓝牌

        KillerTip2 = 248,                   // 存在凶手的提示

        PhantomTips5 = 249,    // 判出幻影师的提示
        // 侦探
        DetectiveTips = 250,    //发动技能成功提示

        VoteChangerTips = 251,    // 拉票成功提示
        // 医生
        DoctorTips = 252,    // 已解决所有隐匿员提示
        // 女帝
        EmpressTips = 253,    // 全民必投跳出
        // 船长
        CaptainStartVote = 254,// 提前开始会议提示

        IsTwoFiveGuyTarget = 255,//对目标使用直爽技能的提示

        NewJusticeGamble = 256, //正义赌怪狙击凶手会显示

        NewJusticeSuccess = 257, //正义赌怪狙杀凶手后全体提示

        HunterGunTips = 258,     // 猎人刚从监狱逃离的提示
        // 诡诈派职业身份时
        TricksterUsedTips = 259, // 判出诡诈者的提示
        TricksterTargetDeath = 260, // 诡诈死亡的提示
        //狙击手
        Sniper_Tip1 = 261,  //准星上名字的提示
        //神偷
        Thief_Tip1 = 262,  //提前开始会议的提示
        Thief_Tip2 = 263,  //提前开始会议的提示（极端情况）
        Thief_Tip3 = 264,  //提前开始会议的提示（人数不够）
        HunterGunTips2 = 265,     // 猎人逃离的提示

        //邪教徒被感染
        BePossessedTip = 266,    //邪教徒转化成功后全员的提示
        //爱神
        CupidOneTip = 267,         //爱神阶段1完成
        CupidRecycleTip = 268,  //已回收环数（已经回收1遍了）
        CupidTwoTip = 269,         //开启环绳阶段2
        CupidTwoNormal = 270,  //绑上的是好人
        CupidTwoKiller = 271,   //绑上的是坏人
        CupidNormalKiller = 272, //乘积为坏
        CupidOtherTip = 273,      //绑定另外一个
        CupidNoTip = 274,         //环绳带单子的玉兰猫
        CupidLoverDie = 275,     //爱神绑定的人死后，亏了/嫁了
        CupidLoverTip = 276,     //爱神连接死亡后与你连接的人死后, 你亏了

        /// <summary>
        /// After CupidLoverTip = 276, the next member is 281, so 277 to 280 are unused.
        /// </summary>
        FakeDieTip = 281,   //执行死亡死被伪装图伪装的死亡提示

        OccupationTip = 282,   //小女孩职业切换提示

        NeZhaSkill = 284,      //玦战技能cd
        /// <summary>
        /// In this stretch, source order and numeric order differ again. TimePause is 286 and
        /// MagicianBanVent 295 are listed before the giant tips at 291 to 293 and AssassinSkillTip
        /// at 294.
        /// </summary>
        TimePause = 286, //时停使用提示
        MagicianBanVent = 295, //千面术士禁用技能使用提示
        //巨人
        LightGiantUseSkillSuccess = 291,
        LightGiantUseSkillFaild = 292,
        SkillFailedTypeAlreadyGranted = 293,
        //刺客
        AssassinSkillTip = 294,  //杀人刀——回溯成功提示
        MonsterTransformTip = 296,  //怪物先民变身提示
        MonsterKillTip = 297,  //怪物先民击杀变身提示
        WarriorHeart_1 = 299,  //战士之魄-回溯之时提示
        WarriorBlock_1 = 300,  //战士之魄-成功招架提示
        WarriorBlock_2 = 301,  //战士之魄-已经招架过提示
        TroubleTaskBack = 302,  //搅局者被判出身份提示
        TroubledTimeOnUseObject = 303,  //使用接触式技能提示所有隐匿员（满足被轮回击中）
        TroubledOnUseObject = 304,  //使用接触式技能提示所有隐匿员（未满足被轮回击中）
        TroubledOnUseSkillToBody = 305,  //使用接触式技能对着尸体提示所有隐匿员
        TroubledOnUseSkill = 306,  //对其他玩家使用技能提示
        TroubledSelfOnUseSkill = 307,  //对自己使用技能提示
        //诡诈派——诡诈的疑问
        GamblerAIFaker_Gambler = 309,//猜测者、探知者、证明者（猜测者、探知者、证明者、亡者的使徒）都显示“周围有赌怪”；
        GamblerAIFaker_JusticeGambler = 310,
        GamblerAIFaker_Assassin = 311,//怪物先民显示“周围有暗杀者”；
        CatchAIFaker_Assassin = 312,//处决者、防御者、殉教者、沉默者显示“周围有潜行型玩家”

        BlackBreakMissionGroup = 313, // 黑暗假身份打断送上门任务
        /// <summary>
        /// GodFatherGetOcc is listed after 313 but holds 179, which places it numerically below the
        /// whole 200 block.
        /// </summary>
        GodFatherGetOcc = 179, // 教父第2轮得到身份回复
        NaiLongWinTip = 324, //鲤鱼公安胜利提示
        TeacherCompleteHomeworkTip = 361,
        TeacherUncompleteHomeworkTip = 362,
        TeacherFailedHomeworkTip = 363,
        StudentCompleteHomeworkTip = 364,
        StudentUncompleteHomeworkTip = 365,
        StudentFailedHomeworkTip = 366,
        /// <summary>
        /// These three share the 170s with no other tip. They are listed after 366, so sorting
        /// members by value moves them well ahead of their position in the source.
        /// </summary>
        WarriorStart_8_6_4 = 170,   //人数==8,肥鼠=4
        WarriorStart_12_9_6 = 171,   //人数==12,肥鼠=6
        WarriorStart_9_6_3 = 172,   //人数==9,肥鼠=6以上
        //猎人
        HuntStartCatch = 1001,//开局检查成功
        HuntStartFlee = 1002,//猎人逃跑开始

        HuntFleeCount = 1003,//猎人逃跑剩余次数
        HuntLastFlee = 1004, //猎人最后逃跑就狩猎
        HuntWildTime = 1005, // 打破游戏暂停，恢复猎人狩猎时间
        PowerSpeedUp = 1006 , // 使用兴奋剂
        PowerSpeedTip = 1007,  //兴奋剂使用提示
        RecognitionBreak = 1008,  //失心破损（破损提示图标在此）
        CaptainExtraVoteNum = 1009 , //船长额外票数变化

        // 座舱沦陷
        ElevatorHelpTip = 1010, //大法师反制提示
        // 电击
        Lightning = 1011, //电击提示
        // 安抚食人鱼
        SoothePiranha = 1012, //安抚食人鱼提示
        // 捕捉电梯内的鬼魂
        CatchGhostElevator = 1013, //捕获电梯内的鬼魂
        // 启动列车
        StartTrain = 1014, //开启列车
        // 列车事故
        VehicleAccident = 1015, //列车事故提示
        // 世界时停
        TimeStun = 1016, //波动爆破时停提示
        // 万圣节幽灵驾到
        HalloweenGhost = 1017, //万圣节幽灵出现
        Knight1 = 1018, //屠龙骑士死亡，龙和统治
        Knight2 = 1019, //屠龙骑士死亡，骑士取而代之
        KingGrantk = 1020, //国王开图，开启屠龙副本
        DragonIslandLight = 1021,    //龙岛光神谕提示
        DragonQuest = 1022, //龙岛发布任务
        BeDragon = 1023, //你已成为龙
        FireDragon = 1024, //火龙誓约
        BlackDragon = 1025, //黑龙要素
        BlueDragon = 1026, //蓝龙雷引
        WhiteDragon = 1027, //白龙技工
        BlueHotSpring = 1028, //蓝泉街区
        PurpleHotSpring = 1029, //紫焰谷区
        DoctorHotSpring = 1030, //黯弱空间
        HalloweenWitchAppear = 1034, //XX 漏出了尖尖的帽子！

        EvacuateLightDestroy = 1041, //急速撤离，光神谕被破坏提示
        EvacuatePandas = 1044, //急速撤离，进入熊猫工程提示

        //双警顾
        Sheriff_Awaken = 2001,  //梦魇警长-警长觉醒提示
        BountyHunter_Awaken = 2002,  //梦魇警长-赏金猎人觉醒提示

        //人间局
        SurvivorCheatDeath_Kill = 2101,
        SurvivorCheatDeath_Ticket = 2102,
        DailyMaxCandyNum = 2103,
    }

    /// <summary>
    /// Guide IDs, set explicitly from 1 to 53. The values 7 to 10 are unused, and no member is 0,
    /// so an unassigned GuideId matches no name.
    /// </summary>
    public enum GuideId : uint {
        /// <summary>
        /// 新手流程指导
        /// </summary>
        FirstGame_Killer = 1, // 第一局游戏是凶手的提示

        FirstGame_NoKiller = 2, // 第一局游戏不是凶手的提示
        //讨论指导
        FirstEmergencyMeetting = 3,
        FirstDisscuss = 4,
        FirstEmergencyMission_NoKiller = 5,
        FirstEmergencyMission_Killer = 6,

        //新手动作指导
        FirstOpenMinimap = 11,
        FirstSeeCamera = 12,
        FirstSeeMonitor = 13,
        FirstSeeKillerTransfer_NoKiller = 14,
        FirstSeeDeadBody_NoKiller = 15,
        FirstSeeTransfer_Killer = 16,
        FirstOpenBroken_Killer = 17,
        FirstGame_Police = 18, // 我是处决者
        FirstMeetingEnd_Police = 19, //会议结束后，提示你被凶手杀了
        FirstKillSelfDieWarm_Police = 20,   //别杀自己
        FirstKillSelfDie_Police = 21,   //你真的杀了自己
        FirstNormalOut = 22, //正常离开
        //紧急情况指导
        FirstFixLights = 23, // 第一次出现修灯
        FirstOxygenDepleted = 24, // 第一次出现氧气不足
        FirstReactorMeltdown = 25, // 第一次出现反应堆过载
        FirstCommsSabotaged = 26, // 第一次出现通信室破坏
        FirstBrokenDoor = 27, //第一次出现房门损坏
        FirstEmergencyMeetting_Killer = 28,
        FirstDisscuss_Killer = 29,
        FirstSeeCamera_Killer = 30,
        FirstSeeMonitor_Killer = 31,
        FirstKillerOut = 32,
        //职业指导
        FirstGame_Prophet = 33, //第一次进到我是先知
        FirstProphetUseKill = 34, //第一次使用先知技能
        FirstProphetUseKillEnd_Killer = 35, //先知技能指导结束-凶手
        FirstProphetUseKillEnd_NoKiller = 36, //先知技能指导结束-非凶手
        FirstGame_Engineer = 37, // 第一次进到我是工程师
        FirstEngineerEmergencyTeskHappened = 38, // 第一次应急任务开始-工程师
        FirstEngineerNearVent = 39, // 第一次出现工程师技能指导-附近有通风管
        FirstGame_Arsonist = 40, // 第一次进到我是纵火狂
        FirstArsonistEmergencyTeskHappened = 41, // 第一次应急任务开始-纵火狂
        FirstArsonistFuelEnd = 42, // 第一次纵火狂火油耗尽
        FirstGame_Chameleon = 43, // 第一次进到我是变色龙
        FirstChameleonKill = 44, // 第一次变色龙击杀可以立刻回溯-刀在手
        FirstChameleonUseHide = 45, // 第一次变色龙击杀投影未启动-隐藏技能充能不足
        FirstGame_Lookout = 46, // 第一次进到我是观察者
        FirstLookoutLightCloseHappen = 47, // 第一次观察者聚光灯关闭
        FirstLookoutEnterUseOutLook = 48, // 第一次观察者进入未发现临时观察窗口
        FirstRunningShoes = 49,
        FirstSheriffWarmthBureau = 50, //第一次双警顾指导
        FirstFlashlight = 51,
        FirstRecharge = 52,
        FirstIntelligenceOfficer = 53,
    }

    /// <summary>
    /// This enum uses the default int base rather than uint. Its values start at 1, so
    /// default(UnlockFuncConditionType) is 0 and matches none of the three members.
    /// </summary>
    public enum UnlockFuncConditionType
    {
        NoIdentify = 1,//没身份
        KillerOnlySelf = 2,//凶手虽然有身份但是只有自己是凶手
        MorphKillLimit = 3,// 变身后暗杀次数不足
    }
    #endregion

	/// <summary>
	/// The three text limits are UInt16, which converts implicitly to int, so they compare directly
	/// with string.Length. The later name and room limits are uint instead.
	/// </summary>
	public const UInt16 chatLimit = 80;
	public const UInt16 privateChatLimit = 400;
	public const UInt16 feedBackLimit = 300;
	public const UInt32 autoCancleTime = 10;	// 10秒取消可见
    //表情数
    public const UInt32 recentEmojiMax = 4;
    public const UInt32 recentEmojiMin = 4;
	// 观赛礼物
    public const UInt32 recentGiftEmojiMax = 3;
    public const UInt32 recentGiftEmojiMin = 3;
    // 礼物类型
    public const UInt32 giftGoodsType = 2101;
    // 游戏昵称长度上限
    public const uint gameNameLimit = 14;
	//游戏备注长度上限
	public const uint GameRemarkLimit = 7;
	// 房间名称上限
	public const uint roomNameLimit = 10;
    // 房间公告上限
    public const uint roomNoticeLimit = 50;
    //游戏开始需要在线人数
    public const uint playGameNeedCount = 2;

    // ---- 动效 ----
    public static readonly string uiAni_Entetr = "enter";
    public static readonly string uiAni_Away = "away";
    /// <summary>
    /// Opening takes 0.3 and closing takes 0.2, so a page leaves faster than it arrives. Both are
    /// consts, so their values are copied into every calling site when it is compiled.
    /// </summary>
    public const float openPageTime = 0.3f;
    public const float closePageTime = 0.2f;
	// ---- 颜色 ----
	public static readonly Color selfColor = new Color(19f / 255f, 229f / 255f, 68f /255f, 1);
	// 进度表全部商品被购买颜色
    public static readonly Color fullPieceColor = (Color)new Color32(86, 211, 104, 255);
	// 进度表全部商品未购买颜色
	public static readonly Color unFullPieceColor = (Color)new Color32(255, 222, 86, 255);
    /// <summary>
    /// A one-character string holding the full-width space U+3000. It is a string, while
    /// no_breaking_HalfSpace is a char, so code that uses them calls the string overload for one
    /// and the char overload for the other.
    /// </summary>
    public static readonly string no_breaking_space = "　"; //全角空格
    /// <summary>
    /// U+00A0 is the Unicode no-break space. Text layout that follows Unicode line-breaking does
    /// not wrap a line at it, unlike an ordinary space.
    /// </summary>
    public static readonly char no_breaking_HalfSpace = '\u00A0'; //半角空格

    // 显示时间的总时长（秒）
    public const int showTimeDuration = 60;

	// 默认地图的id
    public const uint defaultMapId = 4002;

    // 教学房地图ID
    public const uint newPlayerGuideSpaceNum = 10;

    /// <summary>
    /// A plain count const. Changing it changes how many of that item appear in the bag in every
    /// compiled caller at once.
    /// </summary>
    public const uint chestGetBtnShowNum = 3;//基础盲盒引导道具的背包显示数量
    /// <summary>
    /// A plain static string rather than const or readonly, so any code may reassign the material
    /// name at run time, and every later reader sees the new value.
    /// </summary>
    public static string ChampionMaterialInGame = "Cn_Mat_G_Gold_1";


    #region 读表定义
    public const uint clearDeathBodyToolId = 600001;        //清理尸体道具ID

    /// <summary>
    /// The same value, 1001, as OpenOccAward and LanguageId.OccChangeShow. These are unrelated
    /// constants that happen to share a number.
    /// </summary>
    public const uint LoveOccupation = 1001;        //女大职业id
    public const uint NormalAstronautID = 2;        //普通宇航兵id

    /// <summary>
    /// 默认太空人头像Id(兼容商城头像没有)
    /// </summary>
    public static uint DefaultSpaceManHeadId = 200058;

    /// <summary>
    /// Declared as a mutable static uint, like DefaultSpaceManHeadId above, not as a const. Its
    /// value can therefore be replaced at run time, and it is not compiled into callers.
    /// </summary>
    public static uint DefaultRoundFXID = 3200000;  //默认平民局FX

    /// <summary>
    /// Music, sound and the in-game streamer volume share 0.6, and mic and speaker share 0.833.
    /// PlayerMicVolume, at 1.0, is the only one set at its full value.
    /// </summary>
    public const float MusicVolume = 0.6f;      // 音乐音量 
    public const float SoundVolume = 0.6f;      // 音效音量
    public const float MicVolume = 0.833f;      // meet音量  
    public const float SpeakVolume = 0.833f;    // meet扬声器音量       
    public const float MicToGameSoundVolume = 0.6f; //游戏内主播音量
    public const float PlayerMicVolume = 1.0f; //游戏内选手音量

    /// <summary>
    /// The only UInt64 among these IDs. Comparing it with int or uint values relies on C# widening
    /// those values to ulong, which the compiler refuses for a negative int unless there is an
    /// explicit cast.
    /// </summary>
    public const UInt64 creditSystemId = 1;        // 信用分系统id
    /// <summary>
    /// The skin, suit and helmet menus use 98 to 100. That range lies well above the 1 to 14 used
    /// by the effect menus below, so the two groups never share a value.
    /// </summary>
    public const int ColorMenuIndex = 99;           //皮肤菜单ID
    public const int SuitMenuIndex = 98;           //全身时装菜单ID
    public const int HolyMenuIndex = 100;          //头盔菜单ID
    /// <summary>
    /// The effect menu indices use 1 to 14, with 5, 7, 8, 9 and 13 unused.
    /// </summary>
    public const int KillEffectMenuIndex = 1;       //击杀特效菜单ID
    public const int KillActionMenuIndex = 2;       //击杀动作菜单ID
    public const int MeetingBgMenuIndex = 3;        //会议背景菜单ID
    public const int DazzleAccountMenuIndex = 4;    //炫彩账户菜单ID
    public const int HonoraryTitleIndex = 6;        //荣誉称号菜单ID
    public const int ReportEffectMenuIndex = 10;    //报告特效菜单ID
    public const int ChattingBubbleMenuIndex = 11;  //聊天气泡菜单ID
    public const int PatTableEffectMenuIndex = 12;  //拍桌特效菜单ID
    public const int MeetingPanelMenuIndex = 14;    //会议面板菜单ID

    /// <summary>
    /// Card menus reuse 1 and 2 from the effect menus. A bare index therefore only has meaning
    /// together with the menu family it is read for.
    /// </summary>
    public const int CardBgMenuIndex = 1;           // 卡牌牌面
    public const int CardActionMenuIndex = 2;       // 卡牌动作

    /// <summary>
    /// The interaction indices are 1 to 4, and ChairMenuIndex = 9 is placed between the third and
    /// fourth. Listing order here does not follow value order.
    /// </summary>
    public const int InteractActionIndex = 1;       // 施放动作
    public const int InteractEmoteIndex = 2;        // 施放表情
    public const int InteractHenshinIndex = 3;      // 施放变身动作
    public const int ChairMenuIndex = 9;            // 施放椅子动作
    public const int InteractVoicePackIndex = 4;                   // 施放音效包

    // ---- 背景音乐 ----
    public const int HallBgmIndex = 1;

    /// <summary>
    /// The default joystick and the NaiLong joystick differ only in their last digit: 6800000
    /// versus 6800004.
    /// </summary>
    public const uint DefaultJoyStickId = 6800000;		// 默认摇杆
    public const uint NaiLongJoyStickId = 6800004;		// 鲤鱼公安摇杆

    public const uint SpecialEventMapMainId = 1;          //活动地图MainID
    public const uint SpecialEventEntranceLinkId = 5;     //活动地图进入结算推荐链接id

    /// <summary>
    /// The spelling Gaide is kept as is. The value 6 is a ship number threshold, and GuideSpaceNum
    /// and TipChangeVentBtnSpaceNum are separate ship-number consts with their own values.
    /// </summary>
    public const uint GaideMaxSpaceNum = 6;          // 允许指引的船号

    /// <summary>
    /// 560 by 140 is a 4:1 width-to-height ratio. Changing one side without the other changes that
    /// shape.
    /// </summary>
    public const float meetingBgWidth = 560;
    public const float meetingBgHeight = 140;

    /// <summary>
    /// A plain uint const with the value 100. The spelling Limite is kept as in the source.
    /// </summary>
    public const uint followLimite = 100;
    #endregion

    /// <summary>
    /// UInt32 holds up to about 4.29 billion, so 20000 leaves ample room for sums of several awards
    /// before any overflow.
    /// </summary>
    public const UInt32 awardMaxNum = 20000;

    /// <summary>
    /// The value 0 is also the default of an int. A ptype field that was never set therefore reads
    /// as ClassicPtype.
    /// </summary>
    public const int ClassicPtype = 0;//经典1v1

    /// <summary>
    /// GodPtype and GodQualifyingPtype differ, 6 and 102, so checking only one of them will not
    /// match the other.
    /// </summary>
    public const int GodPtype = 6;//篝火晚会

    public const int GodQualifyingPtype = 102;      // 篝火晚会始终匹配

    /// <summary>
    /// Reused below as the initial value of objItemType_Head, which holds a copy of 1001.
    /// </summary>
    public const int OpenOccAward = 1001;//开启缓存个性
    // 击杀特效借口
    public const uint KillEffectId = 800001;

    /// <summary>
    /// 死亡动效的默认id
    /// </summary>
    public const uint defaultPoliceKillEffId = 810008;
    #region 静态资源定义
    /// <summary>
    /// A plain ID const for the loading image. The default IDs that follow are each kept in their
    /// own numeric range, such as 230001, 260001 and 270001.
    /// </summary>
    public const uint loadingImgId = 220001;

    /// <summary>
    /// 默认死亡动画ID
    /// </summary>
    public const uint DefaultBeatEffectId = 2000001;

    /// <summary>
    /// 默认头像框ID
    /// </summary>
    public const uint DefaultHeadBorderId = 230001;

    // ---- 卡面 ----
    /// <summary>
    /// 默认卡面背景
    /// </summary>
    public const uint DefaultCardBgId = 260001;

    /// <summary>
    /// 默认卡牌动作
    /// </summary>
    public const uint DefaultCardActionId = 270001;

    /// <summary>
    /// 默认会议背景
    /// </summary>
    public const uint DefaultMeetingBgId = 3600001;

    /// <summary>
    /// 默认炫彩账号
    /// </summary>
    public const uint DefaultDazzleAccountId = 450001;

    /// <summary>
    /// 大神炫彩账号
    /// </summary>
    public const uint BpDazzleAccountId = 450002;

    /// <summary>
    /// 默认荣誉称号
    /// </summary>
    public const uint DefaultHonoraryTitleId = 460000;

    /// <summary>
    /// 默认被偷动效
    /// </summary>
    public const uint beThiefEffectId = 810012;

    /// <summary>
    /// 默认聊天气泡
    /// </summary>
    public const uint DefaultChattingBubbleId = 550001;

    /// <summary>
    /// 会员气泡
    /// </summary>
    public const uint MembershipChattingBubbleId = 550002;

    /// <summary>
    /// 默认会议背景牌
    /// </summary>
    public const uint DefaultMeetingPanelId = 6700001;

    /// <summary>
    /// 默认背景音
    /// </summary>
    public const uint DefaultHallBgm = 6400001;//悠闲鸟叫声

    // ---- 指引房 ----
    public const int GuideSpaceNum = 2;

    // ---- 小游戏 ----
    public const int TinyGameMaxGuideTimes = 3;
    /// <summary>
    /// A float, while the guide-count limit just above is an int. Idle time can therefore be
    /// fractional, but the count cannot.
    /// </summary>
    public const float TinyGameGuideIdleTime = 5;

    // ---- 主界面操作、摇杆 ----
    public const float mainPageOperationOffsetX = -0.056f;
    /// <summary>
    /// Both joystick offsets are zero, so by default only the operation area is shifted, by
    /// mainPageOperationOffsetX = -0.056.
    /// </summary>
    public const float mainPageJoyStickOffsetX = 0;
    public const float mainPageJoyStickOffsetY = 0;
    #endregion

    // 改变撤离按钮的位置时显示提示的船号
    public const uint TipChangeVentBtnSpaceNum = 5;


    //活动中心内购买权限的任务类型id
    public const uint ActivityCenterTaskTypeId = 17;

    //ADR活动中心内购买权限的任务类型id
    public const uint ActivityCenterAdrTaskTypeId = 19;

    //线上活动-太空积分礼包
    public const uint SpacePointsGiftBox = 3799;
    /// <summary>
    /// A mutable static float, not a const, so a reassignment changes the scale for every later
    /// reader.
    /// </summary>
    public static float SpecialGoScale = 1.7f;
    // 临时卡牌的物品id
    public const uint ChangeNameCard = 640001;
    /// <summary>
    /// The gift box for the change-name card uses 3900, a different ID space from the card's own
    /// item ID, 640001.
    /// </summary>
    public const uint ChangeNameGiftBox = 3900;
    /// <summary>
    /// 体验职业跳转福利礼包
    /// </summary>
    public const uint PieceOccGiftBox = 89999;

    /// <summary>
    /// 体验皮肤跳转福利礼包
    /// </summary>
    public const uint PieceSkinGiftBox = 99999;

    /// <summary>
    /// 体验职业奖励
    /// </summary>
    public const uint PieceOccId = 620001;

    /// <summary>
    /// 体验皮肤奖励
    /// </summary>
    public const uint PieceSkinId = 620002;

    /// <summary>
    /// A char array, which is the shape string.Split(char[]) takes. Splitting "a=b" with it gives
    /// the two parts "a" and "b". The readonly keyword fixes only the array reference, so the
    /// element can still be overwritten.
    /// </summary>
    public static readonly Char[] SplitSignArr = new Char[] { '=' };
    /// <summary>
    /// A readonly string key that is compared by value, so any string with the same text matches
    /// it.
    /// </summary>
    public static readonly string transform_death = "TransformDeath";

    /// <summary>
    /// These lock keys are plain static strings rather than const, so a reassignment anywhere
    /// changes the key that every later reader sees. Two strings with the same text still compare
    /// equal with ==.
    /// </summary>
    public static string SppedLock_OccUseSkin = "OccUseSkin";
    public static string SppedLock_DarkFly = "DarkFly";
    public static string SppedLock_Paralysis = "Paralysis";
    public static string SpeedLock_ChairRideUp = "ChairRideUp";
    public static string SpeedLock_ChairRiding = "ChairRiding";
    public static string SppedLock_SpecialRun = "SpecialRun";
    public static string SppedLock_Homework = "Homework";

    /// <summary>
    /// 时停道具id
    /// </summary>
    public static int TimePauseItemId = 4009;
    /// <summary>
    /// 邪教徒不能使用的物品ID
    /// </summary>
    public static List<uint> LimitBagID = new List<uint>()
        { 100200003, 100200007, 100200010, 200060, 100200032 };

    /// <summary>
    /// Copies OpenOccAward, which is 1001, when the static fields are initialised. The field is int
    /// and mutable, so later writes to it never affect the const.
    /// </summary>
    public static int objItemType_Head = OpenOccAward;
    /// <summary>
    /// The four waist slot adjustment IDs are consecutive, 8 to 11, and all are mutable static
    /// uints.
    /// </summary>
    public static uint SugerWaistSlotAdjustId = 8;
    public static uint SharkWaistSlotAdjustId = 9;
    public static uint SpaceManWaistSlotAdjustId = 10;
    public static uint NClothWaistSlotAdjustId = 11;
    public static uint HaveNaiLong = 211450;
    public static uint HaveMonster = 211449;

	public static readonly string Effect_buyBg_Effect = "FXUI_HuoDeKuang_01";
	public static readonly string Effect_SkillClick_Effect = "FXUI_Button_Click_01";	// 技能按钮点击
    public static readonly string Effect_SkillClickStartCD_Effect = "FXUI_Button_Click_02";	// 技能按钮点击 技能结束CD 开始
    public static readonly string Effect_SkillClickEndCD_Effect = "FXUI_Button_CDOver_01";	// 技能按钮点击 技能结束CD 结束
	public static readonly string Effect_Cat_Fire_01 = "FXUI_Cat_Fire_01";
    public static readonly string Effect_PathPoint = "FXC_Footprints_01"; // 路标点效果
    public static readonly string Effect_Death_Smoke_01 = "FXC_Death_Smoke_01";
	public static readonly string Effect_Revive_01 = "FXC_Revive_01";
	public static readonly string Effect_Morth = "FXS_Transform_01";
    /// <summary>
    /// 自焚的攻击特效
    /// </summary>
	public static readonly string Effect_FireCh_01 = "FXC_FireCh_01";
	public static readonly string Effect_QualiyingBG_01 = "FXUI_QualiyingBG_01";
	public static readonly string Effect_CreatVent = "FXUI_CreatVent";
	public static readonly string Effect_Prophet = "FXC_Aperture_01";
	public static readonly string Effect_CardSkill = "FXC_CardSkill_03";
    public static readonly string Effect_ButtonSkill_01 = "FXUI_ButtonSkill_01";
	public static readonly string Effect_CurseProgress = "FXC_Curse_03";
    public static readonly string Effect_Curseing = "FXC_Curse_01";
    public static readonly string Effect_CurseEnd = "FXC_Curse_02";
    public static readonly string Effect_DefaultDead = "FXC_Hit_01";
    public static readonly string Effect_Devil_01 = "FXC_Devil_01";
    public static readonly string Effect_TargetPoint_01 = "FXC_TargetPoint_01";
    public static readonly string Effect_DestinationLine = "FXU_DestinationLine";
    public static readonly string Effect_TipsArrow_01 = "FXUI_TipsArrow_01";
    public static readonly string Effect_ChameleonSmoke = "FXC_ChameleonSmoke_01";
    /// <summary>
    /// Effect_Guard and Effect_Withstand are the A and B variants of one asset family.
    /// FXS_ShouWei_01C further down is the C variant.
    /// </summary>
    public static readonly string Effect_Guard = "FXS_ShouWei_01A";// 守卫
    public static readonly string Effect_Withstand = "FXS_ShouWei_01B";// 顶枪
    public static readonly string FXUI_Hacker_01 = "FXUI_Hacker_01";//入侵者爆炸特效
    public static readonly string FXC_JiTuiSmoke_01 = "FXC_JiTuiSmoke_01";//击退烟雾
    public static readonly string FXC_DeathXiaoShi_01 = "FXC_DeathXiaoShi_01";//数据痴
    /// <summary>
    /// The field name does not match its value. A search by asset name has to use
    /// FXS_PredetermineD_02, the same series as 01, 03, 04 and 05 found elsewhere in this class.
    /// </summary>
    public static readonly string FXC_zhf_useSkill = "FXS_PredetermineD_02";//电击术
    public static readonly string FXS_PredetermineD_01 = "FXS_PredetermineD_01";//送上门逃离
    public static readonly string FXS_PredetermineD_BaoZha_01 = "FXS_PredetermineD_BaoZha_01";//送上门爆炸
	public static readonly string FXC_Explode_01 = "FXC_Explode_01";
    public static readonly string FXC_HeartBeat_01 = "FXC_HeartBeat_01";//心跳炸弹
	/// <summary>
	/// The field carries an FXC_ prefix that its value lacks. Only the value is the asset name.
	/// </summary>
	public static readonly string FXC_CSN_Mod_Item_KOG_BOX = "CSN_Mod_Item_KOG_BOX";	// 国王的奖赏-开盒
    public static readonly string FXC_CSN_Mod_Item_Thor_BOX = "CSN_Mod_Item_Thor_BOX";	//屠龙骑士头套-开盒
    public static readonly string FXD_ThorTrai01_1 = "FXD_ThorTrai01_1";	// 屠龙骑士集结花绳-放置
    public static readonly string FXD_ThorTrai01_2 = "FXD_ThorTrai01_2";	// 屠龙骑士集结花绳-中心特效
    public static readonly string FXD_ThorTrai02_1 = "FXD_ThorTrai02_1";	// 屠龙骑士诱敌花绳-放置
    public static readonly string FXD_ThorTrai02_2 = "FXD_ThorTrai02_2";	// 屠龙骑士诱敌花绳-中心特效
    public static readonly string FXD_ThorTrai03_1 = "FXD_ThorTrai03_1";	// 屠龙骑士撤离花绳-放置
    public static readonly string FXD_ThorTrai03_2 = "FXD_ThorTrai03_2";	// 屠龙骑士撤离花绳-中心特效

    /// <summary>
    /// 查清楚彩蛋打到的玩家-反坦克导弹
    /// </summary>
    public static readonly string FXUI_TurnEggsMustGetGo_Hit_01 = "FXUI_TurnEggsMustGetGo_Hit_01";	//  反坦克导弹集中点特效
    public static readonly string FXUI_TurnEggsMustGetGo_icon_01 = "FXUI_TurnEggsMustGetGo_Icon_01";	//  反坦克导弹光点伤害图标
    public static readonly string FXUI_TurnEggsMustGetGo_Remove_01 = "FXUI_TurnEggsMustGetGo_Remove_01";	//  反坦克导弹收缩阶段杂物特效
    public static readonly string FXUI_TurnEggsMustGetGo_Lucky_01 = "FXUI_TurnEggsMustGetGo_Lucky_01";	//  反坦克导弹金币飘飞特效
    public static readonly string FXUI_TurnEggsMustGetGo_ProgressBar_01 = "FXUI_TurnEggsMustGetGo_ProgressBar_01";	//  锁定进度条单个点散射特效
    public static readonly string FXUI_TurnEggsMustGetGo_ProgressBar_02 = "FXUI_TurnEggsMustGetGo_ProgressBar_02";	//  锁定进度条环绕特效
    public static readonly string FXUI_SPSeasonGift_02 = "FXUI_SPSeasonGift_02";	//  圣诞惊喜宝箱金币飘飞特效
    public static readonly string FXUI_TurnEggsMustGetGo_Hit_02 = "FXUI_TurnEggsMustGetGo_Hit_02";	//  反坦克导弹的落地特效
    public static readonly string FXUI_TurnEggsBOX_01 = "FXUI_TurnEggsBOX_01";	//  反坦克导弹开爆炸箱子特效
    public static readonly string FXUI_TurnEggs_Glow_02 = "FXUI_TurnEggs_Glow_02";	//  反坦克炮弹轨迹上的特效
	/// <summary>
	/// The name is a prefix without a final index, so the code that uses it decides whether
	/// anything is appended.
	/// </summary>
	public static string defaultLineEffect = "FXC_ShipTrail_0";//头顶踪迹默认
    public static string defaultFx_in = "FXC_LoginPlayer_Stage_0";//登录星球特效
    /// <summary>
    /// A mutable List with five entries at indices 0 to 4. Indexing 5 throws
    /// ArgumentOutOfRangeException, and any code may add or remove entries.
    /// </summary>
    public static List<string> defaultFx_Out = new List<string> { "FXC_LoginPlayer_Purple_01", "FXC_LoginPlayer_Yellow_01", "FXC_LoginPlayer_Blue_01", "FXC_LoginPlayer_Blue_01", "FXC_LoginPlayer_Red_01" };//登录星球特效
    public static string FXUI_TurnEggs_Icon_01 = "FXUI_TurnEggs_Icon_01";//反坦克导弹光点伤害图标
    public static string FXUI_TurnEggs_Icon_02 = "FXUI_TurnEggs_Icon_02";//反坦克导弹光点伤害图标

    public static readonly string FXC_BuildSmoke_01 = "FXC_BuildSmoke_01";//建造发起时的特效
    public static readonly string FXS_BuildSmoke_02 = "FXS_BuildSmoke_02";//建造烟雾和图标的特效
    public static readonly string FXC_Smoke_cat_02 = "FXC_Smoke_cat_02";//干啥也是烟的体现
    public static readonly string FXC_Error = "FXC_Error";//偷窃失败
    public static readonly string FXS_bait_01 = "FXS_bait_01";    //丢钱的tips
    public static readonly string FXS_bait_02 = "FXS_bait_02";    //丢钱的特效
    public static readonly string FXS_bait_03 = "FXS_bait_03";    //丢钱后的tips
    public static readonly string FXS_bait_04 = "FXS_bait_04";    //监狱人渣激活效果
    public static readonly string FXS_PredetermineD_03 = "FXS_PredetermineD_03";    //堕落天使送其他人的漫画
    public static readonly string FXC_Veteran_01 = "FXC_Veteran_01";//老兵的锁定特效
    public static readonly string FXC_Veteran_02 = "FXC_Veteran_02";//老兵的射击特效
    public static readonly string FXC_Veteran_03 = "FXC_Veteran_03";//老兵的射击对标记人
    public static readonly string FXS_witch_01 = "FXS_witch_01";//巫师选中别人那个
    /// <summary>
    /// The value belongs to the HQ_FXC series, although the field is named FXS, so searches have to
    /// use the value.
    /// </summary>
    public static readonly string FXS_Engineer_Trigger = "HQ_FXC_Enginee_Boom_01"; // 工程师【按键】剥皮同款爆炸地雷
    public static readonly string FXS_witch_02 = "FXS_witch_02";//巫师选中自己那个(ai用的是这个特效)

    public static readonly string UIFX_UI_Special_qeuding = "UI_Special_qeuding"; //确定区域
    public static readonly string UIFX_UI_Special_xuanze = "UI_Special_xuanze";//选择区域
    public static readonly string UIFX_UI_Special_suoding = "UI_Special_suoding";//锁定区域
    public static readonly string UIFX_UI_Special_daojishi = "UI_Special_daojishi";//发射倒计时

    /// <summary>
    /// The field name says TimeMaster_02, but the value is FXC_TimeMTrails_02. FXC_TimeMaster_01 on
    /// the next line has a matching name and value.
    /// </summary>
    public static readonly string FXC_TimeMaster_02 = "FXC_TimeMTrails_02";//时节所持有的时停弹
    public static readonly string FXC_TimeMaster_01 = "FXC_TimeMaster_01";
    public static readonly string FXUI_BP_SpeedLine = "FXUI_BP_SpeedLine";//大神
    public static readonly string FXC_Survivor_01A = "FXC_Survivor_01A";//幸存者抛出投掷物的特效
    public static readonly string FXC_Survivor_01C = "FXC_Survivor_01C";//幸存者使用接触式技能的特效
    public static readonly string FXC_Survivor_01B = "FXC_Survivor_01B";//幸存者使用接触式技能的特效

    public static readonly string FXS_ShouWei_01C = "FXS_ShouWei_01C";//守卫的化盾

    public static readonly string FXS_PredetermineD_04 = "FXS_PredetermineD_04";//堕落天使逃离时的其他人的副本画面
    public static readonly string FXC_Prisonpawn_01 = "FXC_Prisonpawn_01"; // 监狱人渣-开启关闭担保人需要选中的特效
    public static readonly string FXC_Prisonpawn_02 = "FXC_Prisonpawn_02"; // 监狱人渣-开启关闭担保人需要选中的特效
    public static readonly string FXC_Prisonpawn_03 = "FXC_Prisonpawn_03"; // 监狱人渣-开启关闭担保人需要选中的特效

    // 皮肤障眼法特效
    public static readonly string PL_JNGB01_MD = "PL_JNGB01_MD";
    public static readonly string PL_JTGB01_MD = "PL_JTGB01_MD";
    public static readonly string PL_JTGB02_MD = "PL_JTGB02_MD";
    public static readonly string PL_JTGB03_MD = "PL_JTGB03_MD";
    public static readonly string FXC_SpyOn_01 = "FXC_SpyOn_01";//电击医师找医闹的时候选中医闹的特效

    public static readonly string FXC_RingYellow_01 = "FXC_RingYellow_01";
    public static readonly string FXUI_GadGamebar_01 = "FXUI_GadGamebar_01";
    public static readonly string FXC_Flashlight_01 = "FXC_Flashlight_01";//撬棍的特效
    public static readonly string FXS_Cursor_Gadget_02 = "FXS_Cursor_Gadget_02";//座舱沦陷的技能的特效
    public static readonly string FXUI_ScreenBurns_Fire_01 = "FXUI_ScreenBurns_Fire_01";
    public static readonly string FXC_DevilRing_01 = "FXC_DevilRing_01";
    public static readonly string FXC_Devil_01 = "FXC_Devil_01";
    public static readonly string FXUI_Squid = "FXUI_Squid";
    public static readonly string FXC_PowerDrink_01 = "FXC_PowerDrink_01";
    public static readonly string FXUI_TipsRing_Drink_01 = "FXUI_TipsRing_Drink_01";
    public static readonly string FXC_Cognition_01 = "FXC_Cognition_01";
    public static readonly string FXC_Cognition_02 = "FXC_Cognition_02";
    public static readonly string FXC_AniBag_01 = "FXC_AniBag_01";
    public static readonly string FXC_AniBody_01 = "FXC_AniBody_01";
    public static readonly string FXC_AniBody_02 = "FXC_AniBody_02";
    public static readonly string FXC_AniHead_01 = "FXC_AniHead_01";
    public static readonly string FXC_FGhost_01 = "FXC_FGhost_01";
    public static readonly string FXC_FGhostB_01 = "FXC_FGhostB_01";
    public static readonly string FXC_FGhost_02 = "FXC_FGhost_02";
    public static readonly string FXUI_BigStomachKing_01 = "FXUI_BigStomachKing_01";
    public static readonly string FXUI_BigStomachKing_02 = "FXUI_BigStomachKing_02";
    public static readonly string FXUI_BigStomachKing_03 = "FXUI_BigStomachKing_03";
    /// <summary>
    /// From this point, many effect names are const rather than static readonly. A const is copied
    /// into each calling assembly when it is compiled, while a readonly field is read at run time,
    /// so changing a const needs callers rebuilt.
    /// </summary>
    public const string FXC_Ninja_01 = "FXC_Ninja_01"; // 忍者初始特效
    public const string FXC_Ninja_03 = "FXC_Ninja_03";//标记忍足跟踪技能
    /// <summary>
    /// The plain field name maps to the _04 asset, while the _01 to _03 fields follow below.
    /// </summary>
    public const string FXUI_pumpkinDanceClick = "FXUI_PumpkinDanceClick_04";  //最右边那个点击按钮
    public const string FXUI_pumpkinDanceClick_01 = "FXUI_PumpkinDanceClick_01"; //欢乐幼龙
    public const string FXUI_pumpkinDanceClick_02 = "FXUI_PumpkinDanceClick_02"; //独眼恐龙
    public const string FXUI_pumpkinDanceClick_03 = "FXUI_PumpkinDanceClick_03"; //摇摆狼
    public const string FXS_SoccerRefresh = "FXS_SoccerRefresh";//足球星射击刷新cd
    public const string FXS_SoccerGoal = "FXS_SoccerGoal";//足球星射击对标记人碰撞船壁特效
    /// <summary>
    /// This value and the next both begin in lower case, unlike their neighbours. Any
    /// case-sensitive name lookup has to match this exact casing.
    /// </summary>
    public const string FXS_DrinkTail = "fxs_drinkTail"; // 拿到兴奋剂身上带拖尾特效
    public const string FXC_shootTail = "fxc_shootTail"; // 发射飞船烟雾拖尾效果
    public const string FXC_ShootLand = "FXC_ShootLand"; // 发射飞船烟雾拖尾效果
    public const string FXS_UICursor_01 = "FXS_UICursor_01";//足球星射击刷新cd

    public const string FXS_PredetermineD_05 = "FXS_PredetermineD_05";//送上门进入模糊期地上的锥树

    public const string FXC_RingLoading_01 = "FXC_RingLoading_01";//送上门进入模糊期的头顶转圈圈
    public const string FXC_RingLoading_02 = "FXC_RingLoading_02";//送上门进入模糊期的头顶转圈圈
    public const string FXC_RingLoading_03 = "FXC_RingLoading_03";//送上门进入模糊期的头顶转圈圈
    //福利杯卡牌预览
    public const string FXUI_CupRewardCard_01 = "FXUI_CupRewardCard_01";
    public const string FXUI_CupRewardItem_01 = "FXUI_CupRewardItem_01";
    public const string FXUI_CupRewardLeft_01 = "FXUI_CupRewardLeft_01";
    public const string FXUI_CupRewardRight_01 = "FXUI_CupRewardRight_01";
    public const string FXUI_CupRewardMid_01 = "FXUI_CupRewardMid_01";
    public const string FXUI_CupRewardMid_02 = "FXUI_CupRewardMid_02";

    public const string FXUI_CupRewardLeft_Blue_01 = "FXUI_CupRewardLeft_Blue_01";
    public const string FXUI_CupRewardRight_Blue_01 = "FXUI_CupRewardRight_Blue_01";
    public const string FXUI_CupRewardMidBlue_01 = "FXUI_CupRewardMidBlue_01";
    public const string FXUI_CupRewardMidBlue_02 = "FXUI_CupRewardMidBlue_02";

    public const string FXUI_CupRewardLeft_Purple_01 = "FXUI_CupRewardLeft_Purple_01";
    public const string FXUI_CupRewardRightPurple_01 = "FXUI_CupRewardRightPurple_01";
    public const string FXUI_CupRewardMidPurple_01 = "FXUI_CupRewardMidPurple_01";
    public const string FXUI_CupRewardMidPurple_02 = "FXUI_CupRewardMidPurple_02";

    /// <summary>
    /// Another field whose name and value differ. The asset is HQ_FXC_Sniper_01.
    /// </summary>
    public const string FXUI_Sniper_01 = "HQ_FXC_Sniper_01";    //狙击手锁定特效
    public const string HQ_FXC_Vigil_Appear_01 = "HQ_FXC_Vigil_Appear_01"; // 神使的 刺杀 图标的特效
    public const string HQ_FXC_Vigil_Disappear_01 = "HQ_FXC_Vigil_Disappear_01"; // 神使的 刺杀 图标的特效
    public const string FXUI_Hunter_01 = "FXUI_Hunter_01";//猎人瞬间刷新的特效
    /// <summary>
    /// FXC_Squid_Ink_01 and FXC_Squid_Ink_02 map to the HQ_FXC_Ink assets, which have no Squid in
    /// their names.
    /// </summary>
    public static readonly string FXC_Squid_Ink_01 = "HQ_FXC_Ink_01";
    public static readonly string FXC_Blindness_01 = "HQ_FXC_Blindness_01";
    public static readonly string FXC_Squid_Ink_02 = "HQ_FXC_Ink_02";
    public static readonly string FXUI_Ink_02 = "FXUI_Ink_02";
    public static readonly string FXUI_Ink_01 = "FXUI_Ink_01";
    public static readonly string FXC_RingYellow_02 = "FXC_RingYellow_02";
    public const string HQ_FXC_StrangeThief_01 = "HQ_FXC_StrangeThief_01"; // 怪偷在自己角色身上的特效
    public const string HQ_FXC_StrangeThief_02 = "HQ_FXC_StrangeThief_02"; // 怪偷在目标人物身上特效
    public const string HQ_FXC_StrangeThief_Trail_01 = "HQ_FXC_StrangeThief_Trail_01"; // 怪物偷挂在自己角色下的拖尾特效

    public const string HQ_FXC_NewIdentityCupid_01 = "HQ_FXC_NewIdentityCupid_01"; // 新身份之别惹我丘比特的红绳特效
    public const string HQ_FXC_NewIdentityCupid_02 = "HQ_FXC_NewIdentityCupid_02"; // 新身份之别惹我丘比特的红绳特效

    public const string G_Item_Drumsticks = "G_Item_Drumsticks"; //新身份之老实人使用拳头回送的技能
    public const string HQ_FXS_Transmission_01 = "HQ_FXS_Transmission_01";//濒临死亡传送技能起手
    public const string HQ_FXS_Doctor_01 = "HQ_FXS_Doctor_01";//医生缝合特效
    public const string HQ_FXS_Doctor_02 = "HQ_FXS_Doctor_02";//医生移速buff特效
    public static readonly string HQ_FXC_Bee_01 = "HQ_FXC_Bee_01";  //小蜜蜂最开始的特效
    public static readonly string HQ_FXC_Bee_02 = "HQ_FXC_Bee_02"; //小蜜蜂飞行的特效
    public static readonly string HQ_FXC_BeeTrail_01 = "HQ_FXC_BeeTrail_01"; //小蜜蜂飞行的拖尾特效
    public static readonly string HQ_FXUI_TimeStop_01 = "HQ_FXUI_TimeStop_01";   // 时间刺客UI闪白
    public static readonly string HQ_FXUI_TimeStart_01 = "HQ_FXUI_TimeStart_01";   // 时间刺客使用技能倒计时，持续时间
    public static readonly string HQ_FXUI_WOMEN_M_01 = "HQ_FXUI_WOMEN_M_01";   // 时间刺客时停量表不足
    public static readonly string HQ_FXC_TimeAssassin_skill_02 = "HQ_FXC_TimeAssassin_skill_02";   // 时间刺客技能生成轨迹
    public static readonly string HQ_FXC_TimeAssassin_skill_03 = "HQ_FXC_TimeAssassin_skill_03";   // 时间刺客没被free
    public static readonly string HQ_FXC_TimeAssassin_skill_Buff = "HQ_FXC_TimeAssassin_skill_Buff";   // 时间刺客自己buff
    public static readonly string HQ_FXC_BrightGiant_Skill_05 = "HQ_FXC_BrightGiant_Skill_05";   // 巨人黑面中心装电担保
    public static readonly string HQ_FXC_DarkGiant_Skill_05 = "HQ_FXC_DarkGiant_Skill_05";   // 暗面巨人卡组特效
    public static readonly string HQ_FXC_Blue_Laser_01 = "HQ_FXC_Blue_Laser_01";   // 巨人蓝面技能第一段朝向
    public static readonly string HQ_FXC_Red_Laser_01 = "HQ_FXC_Red_Laser_01";   // 巨人红面技能第一段朝向
    public static readonly string HQ_FXC_Laser_Aim_01 = "HQ_FXC_Laser_Aim_01";   // 巨人蓝面技能结算
    public static readonly string HQ_FXC_DarkGiant_AtkRing_01 = "HQ_FXC_DarkGiant_AtkRing_01";   // 暗巨人坠落结算
    public static readonly string HQ_FXC_Monsterlaser_Ste_01 = "HQ_FXC_Monsterlaser_Ste_01";   // 暗巨人坠落结算
    public static readonly string HQ_FXC_VomitFire_01 = "HQ_FXC_VomitFire_01";   // 怪物飞船便便朝向
    public static readonly string HQ_FXC_VomitFire_02 = "HQ_FXC_VomitFire_02";   // 怪物飞船便便朝向
    public static readonly string HQ_FXC_Transfiguration_Ste_02 = "HQ_FXC_Transfiguration_Ste_02";   // 怪物飞船翻跟斗
    public static readonly string HQ_FXC_MonsterHit_Ste_01 = "HQ_FXC_MonsterHit_Ste_01";   // 怪物翻跟斗减速
    /// <summary>
    /// These two use FXUI_Survivor_03 and FXUI_Survivor_02 as values, not names in the HQ_FXC
    /// series that their field names suggest.
    /// </summary>
    public static readonly string HQ_FXC_SurvivorProjectFx = "FXUI_Survivor_03";   // 恶人自救 撞人引爆霹雳弹特效
    public static readonly string HQ_FXC_SurvivorBreakenFx = "FXUI_Survivor_02";   // 恶人自救 被撞飞 霹雳弹落地
    public const string HQ_FXC_BraveMan_01 = "HQ_FXC_BraveMan_01";//大胆的普通人，闪白光
    public const string HQ_FXC_BraveMan_02 = "HQ_FXC_BraveMan_02";//大胆的普通人，密室下一步技能发动时提示玩家生效
    public const string HQ_FXC_BraveMan_Survivor_01 = "HQ_FXC_BraveMan_Survivor_01";//大胆的普通人死亡包裹普通人
    public const string HQ_FXC_BraveMan_03 = "HQ_FXC_BraveMan_03";//大胆的普通人目击者提示
    /// <summary>
    /// A mutable static field, unlike its const neighbours, so it can be reassigned at run time.
    /// </summary>
    public static string HQ_FXS_StartRoomFiveOne_Screen_01 = "HQ_FXS_StartRoomFiveOne_Screen_01";//泰裤辣的泰拳王眩晕+减速全局的
    public const string HQ_FXC_Troublemaker_01 = "HQ_FXC_Troublemaker_01";//搅局者大头罐头的影子
    public const string HQ_FXC_Troublemaker_02 = "HQ_FXC_Troublemaker_02";//搅局者大头罐头走路动效
    public const string HQ_FXUI_Troublemaker_02 = "HQ_FXUI_Troublemaker_02";//搅局者被送上门选中的图标
    public const string HQ_FXC_Troublemaker_03 = "HQ_FXC_Troublemaker_03";//搅局者选中幸存者
    /// <summary>
    /// The six fake-related fields drop the HQ_ prefix that every one of their values starts with.
    /// </summary>
    public const string FXC_FakePeopleRing_01 = "HQ_FXC_FakePeopleRing_01";//伪装人戒指
    public const string FXC_FabricatingFake_01 = "HQ_FXC_FabricatingFake_01";//伪造虚假的目击者花色开花
    public const string FXC_FakeFace_Aus_01 = "HQ_FXC_FakeFace_Aus_01";//换脸候补红富汉阿屎变身效果
    public const string FXC_FakeFace_Male_01 = "HQ_FXC_FakeFace_Male_01";//换脸候补红富汉男主播变身效果
    public const string FXC_FakeFace_SHK_01 = "HQ_FXC_FakeFace_SHK_01";//换脸候补红富汉SHK变身效果
    public const string FXC_FakeFace_NCloth_01 = "HQ_FXC_FakeFace_NCloth_01";//换脸候补红富汉n布变身效果
    public static string FXC_Techcards_Light_01 = "FXC_Techcards_Light_01";//摸摸侠技能动画播放完特效
    /// <summary>
    /// The Blue orientation uses Shield_02 and the Red one uses Shield_01. For the breaks, Blue is
    /// Boom_Ste_03 and Red is Boom_Ste_02, so suffixes do not pair up by colour.
    /// </summary>
    public const string FXC_NeZha_Blue_01 = "HQ_FXC_Nezha_Shield_02";//玦战蓝朝向
    public const string FXC_NeZha_Red_01 = "HQ_FXC_Nezha_Shield_01";//玦战红朝向
    public const string FXC_NeZha_Break_Blue_01 = "HQ_FXC_Nezha_Boom_Ste_03";//玦战蓝爆炸
    public const string FXC_NeZha_Break_Red_01 = "HQ_FXC_Nezha_Boom_Ste_02";//玦战红爆炸
    public static string FXC_Smoke_cat_01 = "FXC_Smoke_cat_01";//狂滚的烟雾
    // 2450158 是箭矢出现阶段
    public const int NezhaStartActionId = 2450158;
    // 2450164 是洋槐双方互相监视阶段
    public const int NezhaDoingActionId = 2450164;
    // 2450161 是箭矢消失阶段
    public const int NezhaEndActionId = 2450161;
    /// <summary>
    /// The three treasure effects are numbered 01 to 03, in the order small chest, giant chest and
    /// dark giant chest.
    /// </summary>
    public static string FXC_Treasure_Open_01 = "FXC_Treasure_Open_01";//小宝箱特效
    public static string FXC_Treasure_Open_02 = "FXC_Treasure_Open_02";//巨人宝箱特效
    public static string FXC_Treasure_Open_03 = "FXC_Treasure_Open_03";//黑化巨人宝箱特效
    public static string HQ_FXUI_Motorcycle_Screen_01 = "HQ_FXUI_Motorcycle_Screen_01";//摩托手收到范围炮火崩了强特效
    public static string HQ_FXS_XiaoYao_Knife_01 = "HQ_FXS_XiaoYao_Knife_01";//逍遥飞刀
    public static string HQ_FXC_Dodge_01 = "HQ_FXC_Dodge_01";//闪现后下从上上下下左右左右BA技能开启后的特效-箭头
    public static string HQ_FXC_Dodge_02 = "HQ_FXC_Dodge_02";//闪现后下从上上下下左右左右BA技能开启后的特效-开关
    public static string HQ_FXC_Dodge_03 = "HQ_FXC_Dodge_03";//“闪现” 闪现后经过时候获得的光环特效）
    public static string HQ_FXC_Dodge_04 = "HQ_FXC_Dodge_04";//“闪现” 闪现后被判出真身后特效）
    public static string HQ_FXC_Dodge_05 = "HQ_FXC_Dodge_05";////闪现后下从上上下下左右左右BA技能开启后的特效-气泡
    
    // 魇魔怪 特效
    public static string NaiLongTrackArrow = "";
    /// <summary>
    /// Like the NaiLong names around it, this is a mutable static string, while the two names after
    /// CatchNaiLongIcon are consts.
    /// </summary>
    public static string NaiLongCamera = "CameraViewsNaiLong";
    public static string CatchNaiLongIcon = "U_Ability_NaiLongCatch";
    public const string HQ_FXC_Nailong_sign_01 = "HQ_FXC_Nailong_sign_01";
    public const string HQ_FXC_Charge_Dance_Ste_02 = "HQ_FXC_Charge_Dance_Ste_02";
    // 人物姓名字体颜色背景图
    public static readonly string[] NameColorBgIcons = new string[] {
        "name_colorbg_0",
        "name_colorbg_1",
        "name_colorbg_2",
        "name_colorbg_3",
        "name_colorbg_4",
        "name_colorbg_5",
        "name_colorbg_6",
        "name_colorbg_7",
        "name_colorbg_8",
        "name_colorbg_9",
    };
    /// <summary>
    /// Ten names at indices 0 to 9, matching the length and order of NameColorBgIcons and
    /// HeadxColorBgIcons, so the same index 0 to 9 is valid in all three arrays. Index 10 or higher
    /// throws IndexOutOfRangeException. The readonly keyword guards only the array reference, so
    /// elements can still be overwritten.
    /// </summary>
    public static readonly string[] HeadColorBgIcons = new string[]
    {
        "head_colorbg_0",
        "head_colorbg_1",
        "head_colorbg_2",
        "head_colorbg_3",
        "head_colorbg_4",
        "head_colorbg_5",
        "head_colorbg_6",
        "head_colorbg_7",
        "head_colorbg_8",
        "head_colorbg_9",
    };
    /// <summary>
    /// A third array parallel to the two above, with the headx_ prefix and the same 0 to 9
    /// suffixes.
    /// </summary>
    public static readonly string[] HeadxColorBgIcons = new string[]
    {
        "headx_colorbg_0",
        "headx_colorbg_1",
        "headx_colorbg_2",
        "headx_colorbg_3",
        "headx_colorbg_4",
        "headx_colorbg_5",
        "headx_colorbg_6",
        "headx_colorbg_7",
        "headx_colorbg_8",
        "headx_colorbg_9",
    };

    public static readonly string DefaultIconName = "loading_icon";
    public static readonly string u_icon_spaceman_dead = "u_icon_spaceman_dead";
    public static readonly string path_LandscapeWatchUI = "LandscapeWatchUI";
    /// <summary>
    /// Ends with a slash so a name can be appended directly. For example, path_Icon + "Body" gives
    /// "Icon/Body".
    /// </summary>
    public static readonly string path_Icon = "Icon/";
    public static readonly string name_HeadIcon_HideName = "icon_spaceman_grey";
    /// <summary>
    /// The same template as name_BodyIcon, with the Icon/Body/ folder in front. It is private to
    /// this class.
    /// </summary>
    static readonly string path_BodyIcon = "Icon/Body/iconavatar_spaceman_{0}_{1}";
    /// <summary>
    /// Filled by GetBodyPath, where {0} takes the colour ID and {1} takes the type.
    /// </summary>
    static readonly string name_BodyIcon = "iconavatar_spaceman_{0}_{1}";
    /// <summary>
    /// Every path_Icon_... folder ends in a slash, ready for a file name to be appended.
    /// </summary>
    public static readonly string path_Icon_GiftIcon = "Icon/Gift/";
    public static readonly string path_Icon_GiftFxBgName = "giftfx_bg_";
    /// <summary>
    /// Equal in text to "Icon/GiftLevel/" followed by path_Icon_GiftFxBgName. Appending 2, for
    /// example, gives "Icon/GiftLevel/giftfx_bg_2".
    /// </summary>
    public static readonly string path_Icon_GiftFxBg = "Icon/GiftLevel/giftfx_bg_";
    public static readonly string path_Icon_Emoji = "Icon/Emoji/";
    public static readonly string path_Icon_EmoHead = "Icon/EmoHead/";
    public static readonly string path_Icon_Account = "Icon/Account/";
    public static readonly string path_IconSpaceShip = "Icon/SpaceShip/";
    /// <summary>
    /// Holds the same text as Path_Art_Bundle further down, and it is the start of
    /// UIPicCommonReplaceTargetPath. The three are written out separately, so a change to one does
    /// not carry over to the others.
    /// </summary>
    public static readonly string Folder_Bundle = "Assets/Art/Bundle";
    public static string Official_Discord = "https://chat.game-site.example/invite";

    #region 宇宙小队缓存目录
    /// <summary>
    /// The two relative paths differ only in their last folder, CommonRes versus DuckRes.
    /// </summary>
    public const string UIPicCommonPath = "UIPicCommons/CommonRes";
    public const string UIPicDuckPath = "UIPicCommons/DuckRes";
    public const string UIPicCommonReplaceTargetPath = "Assets/Art/Bundle/UIPicCommons";

	/// <summary>
	/// 截图存储的路径
	/// </summary>
    public static string ScreenshotPath = Application.persistentDataPath + "/Screenshot.jpg";

	/// <summary>
	/// 镜头截图存储的路径
	/// </summary>
    public static string CameraScreenshotPath = Application.persistentDataPath + "/CameraScreenshotPath.png";
    #endregion

    /// <summary>
    /// The Android and IOS constants in each pair hold identical text. Each pair also matches the
    /// last branch of the matching PrivacyURL property below, and none of these consts looks at
    /// Startup.
    /// </summary>
    public const string UserAgreement_Android = "https://www.game-site.example/en/others/service";
    public const string UserAgreement_IOS = "https://www.game-site.example/en/others/service";
    public const string Policy_Android = "https://www.game-site.example/en/others/policy";
    public const string Policy_IOS = "https://www.game-site.example/en/others/policy";
    public const string DataDelete_Android = "https://www.game-site.example/en/others/instructions";
    public const string DataDelete_IOS = "https://www.game-site.example/en/others/instructions";

    // 玩家ID获取的网头
    public static string URL_UserPermission_CN
    {
        // Evaluated on every read, so a change to Startup.isDuck takes effect on the next read.
        // Unlike the PrivacyURL properties, this one does not check Startup.isChina.
        get
        {
            // When isDuck is false, the second address is returned in every case.
            if (Startup.isDuck)
	            return "https://www.partner-app.example/e/auth.html?wm=opaque";
	        return "https://www.game-cn.example/permission";
        }
    }

    // 儿童隐私政策link
    public static string URL_ChildPolicy_CN
    {
        // Built the same way as the permission property: isDuck alone selects between two fixed
        // strings.
        get
        {
			if (Startup.isDuck)
	            return "https://www.partner-app.example/e/ertongyinsi.html";
	        return "https://www.game-cn.example/child";
        }
    }

    #region 隐私协议地址

    //用户协议
    public static string PrivacyURL_UserAgreement
    {
        // A three-way choice in a fixed order. isDuck is tested first, so when both isDuck and
        // isChina are true, the first address wins. The last branch runs only when both are false.
        get
        {
			if (Startup.isDuck)
	            return "https://www.partner-app.example/e/user_agreement.html";
			if (Startup.isChina)
	            return "https://www.game-cn.example/user";
		    else
				return "https://www.game-site.example/en/others/service";
        }
    }

    //隐私条款
    public static string PrivacyURL_Policy
    {
        // Uses the same order of checks as the user agreement property. Its last branch equals the
        // text of Policy_Android and Policy_IOS.
        get
        {
			if (Startup.isDuck)
	            return "https://www.partner-app.example/e/yinsi.html";
			if (Startup.isChina)
	            return "https://www.game-cn.example/privacy";
		    else
		        return "https://www.game-site.example/en/others/policy";
        }
    }

    //数据删除
    public static string PrivacyURL_DataDelete
    {
        // Uses the same order again. Its last branch equals the text of DataDelete_Android and
        // DataDelete_IOS.
        get
        {
			if (Startup.isDuck)
	            return "https://www.partner-app.example/e/account.html?wm=opaque";
			if (Startup.isChina)
	            return "https://www.game-cn.example/unsubscribe";
		    else
				return "https://www.game-site.example/en/others/instructions";
        }
    }
    #endregion

    // 材质参数ID
    public static readonly int Shader_TintColor = Shader.PropertyToID("_TintColor");
    /// <summary>
    /// Shader.PropertyToID returns the same int for the same name throughout a run. Caching the IDs
    /// here lets material calls such as SetColor skip the string lookup.
    /// </summary>
    public static readonly int Shader_BaseColor = Shader.PropertyToID("_BaseColor");
    public static readonly int Shader_EmissionColor = Shader.PropertyToID("_EmissionColor");
    public static readonly int Shader_Color = Shader.PropertyToID("_Color");
    public static readonly int Shader_ChangeColorLUT = Shader.PropertyToID("_ChangeColorLUT");
    public static readonly int Shader_HSVTargetColorOffset = Shader.PropertyToID("_HSVTargetColorOffset");
    public static readonly int Shader_OutlineWidth = Shader.PropertyToID("_OutlineWidth");
    public static readonly int Shader_OutlineColor = Shader.PropertyToID("_OutlineColor");
    public static readonly int Shader_PhantomColorID = Shader.PropertyToID("_PhantomColor");
    public static readonly int Shader_EmissiveColor = Shader.PropertyToID("_EmissiveColor");
    public static readonly int Shader_SightFade = Shader.PropertyToID("_SightFade");
    public static readonly int Shader_BaseMap = Shader.PropertyToID("_BaseMap");
    /// <summary>
    /// From here, several fields repeat earlier names. ShaderFxColorNameID equals Shader_TintColor,
    /// and ShaderColorNameID equals Shader_BaseColor. ShaderEmissionColorNameID equals
    /// Shader_EmissionColor, and Shader_ColorNameID equals Shader_Color. Shader_ColorPic equals
    /// Shader_ChangeColorLUT, Shader_HSVOffset equals Shader_HSVTargetColorOffset, and
    /// Shader_EmissiveColorID equals Shader_EmissiveColor. Either name of a pair addresses the same
    /// material property.
    /// </summary>
    public static readonly int ShaderFxColorNameID = Shader.PropertyToID("_TintColor");
    public static readonly int ShaderColorNameID = Shader.PropertyToID("_BaseColor");
    public static readonly int ShaderEmissionColorNameID = Shader.PropertyToID("_EmissionColor");
    public static readonly int Shader_ColorNameID = Shader.PropertyToID("_Color");
    public static readonly int Shader_ColorPic = Shader.PropertyToID("_ChangeColorLUT");
    public static readonly int Shader_HSVOffset = Shader.PropertyToID("_HSVTargetColorOffset");
    public static readonly int Shader_EmissiveColorID = Shader.PropertyToID("_EmissiveColor");
    public static readonly int Shader_AdditionalColor = Shader.PropertyToID("_AdditionalColor");
    /// <summary>
    /// _Emissive is a different property name from _EmissiveColor, so its ID is a different number.
    /// </summary>
    public static readonly int Shader_Emissive = Shader.PropertyToID("_Emissive");

    /// <summary>
    /// Stencil reference and stencil compare are two separate material properties, each with its
    /// own cached ID.
    /// </summary>
    public static readonly int Shader_Stencil = Shader.PropertyToID("_Stencil");
    public static readonly int Shader_StencilComp = Shader.PropertyToID("_StencilComp");

    // 分隔符
    public static readonly char symbol_Char_VerticalBar = '|';
    /// <summary>
    /// The string form of the vertical bar char above. string.Split and string.Join have overloads
    /// for both forms.
    /// </summary>
    public static readonly string symbol_String_VerticalBar = "|";
	// 时间格式
    public static readonly string yyyy_MM_dd = "yyyy-MM-dd";
    /// <summary>
    /// A char despite its name. It matches the separator in yyyy_MM_dd, so splitting a date
    /// formatted that way gives three parts: year, month and day.
    /// </summary>
    public static readonly char symbol_String_Split = '-';
    /// <summary>
    /// The time part follows a space and uses a colon. Splitting this format by symbol_String_Split
    /// therefore leaves day, hour and minute together in the third part, as "dd HH:mm", where HH is
    /// a 24-hour hour.
    /// </summary>
    public static readonly string yyyy_MM_dd_HH_mm = "yyyy-MM-dd HH:mm";

    // ---- 物理层级 ----
    public static readonly int UILayer = LayerMask.NameToLayer("UI");
    /// <summary>
    /// UI, Default, TransparentFX, Ignore Raycast and Water are Unity's built-in layers, with
    /// indices 5, 0, 1, 2 and 4. The other names depend on the project's layer settings.
    /// LayerMask.NameToLayer returns -1 for an undefined name, without raising an error. These
    /// fields hold layer indices, so a physics query mask needs 1 &lt;&lt; index.
    /// </summary>
    public static readonly int DefualtLayer = LayerMask.NameToLayer("Default");
    public static readonly int ItemLayer = LayerMask.NameToLayer("Item");
    public static readonly int LiveLayer = LayerMask.NameToLayer("Live");
    public static readonly int CHLayer = LayerMask.NameToLayer("CH");
    public static readonly int TransparentFXLayer = LayerMask.NameToLayer("TransparentFX");
    /// <summary>
    /// Set directly rather than looked up by name, so it stays 21 whatever that layer slot is
    /// called. As a mask, it is 1 &lt;&lt; 21 = 2097152.
    /// </summary>
    public static readonly int Ground2Layer = 21;
    public static readonly int GroundLayer = LayerMask.NameToLayer("Ground");
    public static readonly int WallLayer = LayerMask.NameToLayer("Wall");
    public static readonly int IgnoreRaycast = LayerMask.NameToLayer("Ignore Raycast");
    public static readonly int Water = LayerMask.NameToLayer("Water");
    public static readonly int Scene3D = LayerMask.NameToLayer("3DScene");

	// Bundle路径
    public static readonly string Path_Art_Bundle = "Assets/Art/Bundle";

    /// <summary>
    /// Prefixes to which a level is appended. For example, Level_Icon + 3 gives "level_3", and
    /// Level_Big_Icon + 3 gives "level_big_3".
    /// </summary>
    public static readonly string Level_Icon = "level_";
    public static readonly string Level_Big_Icon = "level_big_";
    // 海王设置页面操作图标
    public static readonly string SettingUI_OperationBG = "Ui_icon_setting_ope1";

    // 玩家死亡动画动画的播放归类
    public static readonly string UIIdle = "UIidle";
    public static readonly string UIIdleState = "A_C_Game1_AS_IdleUi_1";
    /// <summary>
    /// The field is named UIRun, but the string it holds is Move.
    /// </summary>
    public static readonly string UIRun = "Move";

    public static readonly string BPVipNameMat = "Mat_BPVipName";
    public static readonly string BpIconFlash = "FXUI_BpFlash_01";
    public static readonly string BuyBP_BgEffect1 = "FXUI_BuyUI_01";
    public static readonly string BuyBP_BgEffect2 = "FXUI_BuyUI_02";
    public static readonly string BuyBP_BgEffect3 = "FXUI_BuyUI_03";
    /// <summary>
    /// The fourth to sixth background effects use the FXUI_BpBuyMist series, not FXUI_BuyUI like
    /// the first three.
    /// </summary>
    public static readonly string BuyBP_BgEffect4 = "FXUI_BpBuyMist_01";
    public static readonly string BuyBP_BgEffect5 = "FXUI_BpBuyMist_02";
    public static readonly string BuyBP_BgEffect6 = "FXUI_BpBuyMist_03";
    public static readonly string BuyBP_BtnEffect = "FXUI_BPBuyUI_Page";
    public static readonly string BuyBP_ChangeSelectEffect = "FXUI_BPMainUI_Cut";
    public static readonly string MvpActionBgName = "U_img_timeline_01";
    /// <summary>
    /// Decided once, when the static fields are initialised. A later change to Startup.isPC does
    /// not switch it, unlike the address properties, which test Startup on every read. It is also a
    /// plain static field, so code may overwrite it.
    /// </summary>
    public static string SpaceShipVoteUI = Startup.isPC ? "SpaceShipVoteUI_PC" : "SpaceShipVoteUI";

    // ---- 中立职业 -----
    public const string DefaultOccIcon = "U_icon_occ_mr";
    public const string DefaultOccBigPic = "U_icon_pic_mr";

    // ---- 中立职业头图 -----
    public const string DefaultSmallOccIcon = "U_icon_occ_Smallmr";

    /// <summary>
    /// Fills name_BodyIcon with string.Format, so the result is a bare file name with no folder.
    /// For example, colorId 3 and type 1 give "iconavatar_spaceman_3_1". Both numbers are formatted
    /// as decimal digits, so a negative type such as -1 gives "iconavatar_spaceman_3_-1".
    /// </summary>
    public static string GetBodyPath(UInt64 colorId, int type)
	{
		return string.Format(name_BodyIcon, colorId, type);
	}

    #region 日期
    // 获取模块
    public enum NearReocrd
    {
        /// <summary>
        /// Only the first member is numbered. The rest count up by one, so OtherReprot is 2,
        /// SelfSacn is 10 and hasArsonist is 22. Inserting or reordering a member shifts every
        /// later value, which matters wherever these numbers are saved or sent.
        /// </summary>
        FoundDeadBody = 1,
        OtherReprot,
        SeeVent,
        Together,
        AtPlace,
        ChangePlace,
        NearPassColor,
        SeeEmergyFix, //看到了紧急固定
        NotSeeEmergyFix, //没看到紧急固定
        SelfSacn, //自己扫描次数
        SelfClearAsteroids, //自己清理小行星次数
        SelfEmptyGarbage, //自己清空垃圾次数
        OtherScan, //他人扫描次数
        OtherClearAsteroids, //他人清理小行星次数
        OtherEmptyGarbage, //他人清空垃圾次数
        /// <summary>
        /// At this point the implicit count reaches 16, and the has... members that follow take 16
        /// through 22 in listing order.
        /// </summary>
        hasDoctor, //当前在场医生
        hasPhantom, //当前在场幻影师
        hasWitchOrMorphling, //当前是否存在巫师或者变形术
        hasGambler, //当前是否存在赌怪
        hasEngineerOrClown, //当前是否存在工程师或者小丑
        hasClown, //当前是否存在小丑
        hasArsonist, //当前是否存在纵火狂
    }

    /// <summary>
    /// Values 1 to 4 are given explicitly, with no zero member, so an unset field of this type
    /// matches no name.
    /// </summary>
    public enum GuideFurnitureType
    {
        Vent = 1,
        SceneCameraObj = 2,
        GarbageOutPos = 3,
        CameraObj = 4,
    }

    /// <summary>
    /// Values 1 to 3 are given explicitly. As with the furniture type, the default 0 matches no
    /// member.
    /// </summary>
    public enum GuideFurnitureCondition
    {
        Dis = 1,
        DisAndPlay = 2,
        MissionCompleted = 3,
    }
    #endregion
}
