/*
 * Declares many independent enums covering item and shop categories, error codes, main-screen
 * areas, in-game emergencies, animation states and event keys. None of them has behaviour: each
 * member is only a named integer. Several enums mix implicit and explicit numbering, so an
 * unnumbered member's value is the last explicit value above it plus its distance from that line.
 * Gaps and out-of-order declarations are common. A few enums have no member at 0, so their default
 * value has no name.
 */
using System;
using UnityEngine;

/// <summary>
/// Values are explicit and declared out of numeric order. Halo is 9999 and Suit is 30000, so 3 has
/// no member between Cloth 2 and Action 4. None at 0 is the default.
/// </summary>
public enum ObjectTypeId : int
{
    Halo = 9999,
    None = 0,
    Currency = 1,
    Cloth = 2,
    Suit = 30000,
    Action = 4,
    Chest = 5,
    Item = 6,
    ActionTool = 7,
    KillEffect = 8,
    ObjPiece = 9,
    Identify = 10,
    OccCard = 11,
    Box = 12,
    Map = 13,
    Mode = 14,
    Qualifying = 15,
    Optional = 16,
    SuitItem = 17,
    VirtualItem = 18,
    ColorItem = 19,
    KillAction = 20,
    SceneEmote = 21,
    LoadingImg = 22,
    HeadBorder = 23,
    SpaceCardBg = 24,
    SpaceCardAction = 25,
    ShopGiftBag = 26,
    RaffleTicketPiece = 30,
    RaffleTicket = 31,
    Gadget = 32,
    Coupon = 33,
    ExperienceCard = 34,
    BuffCard = 35,
    MeetingBg = 36,
    PetAppearance = 37,
    PetAction = 38,
    Pet = 39,
    HenshinAction = 40,
    HolySuit = 41,
    PopularityGift = 42,
    Ring = 43,
    DazzleAccount = 45,
    HonoraryTitle = 46,
    BattleRoyaleEquip = 47,
    OccSkin = 48,
    OccSkinExperienceCard = 49,
    //扭蛋
    SurpriseBox = 54,
    Chair = 56,
    IntimatePosGroup = 57,
    /// <summary>
    /// Tagout 51 and ChattingBubble 55 sit among later values. The numbers 50, 52, 53, 58 to 60,
    /// 66, 69 and 72 have no member.
    /// </summary>
    Tagout = 51,
    ReportEffect = 61,
    ChattingBubble = 55,
    PatTableEffect = 62,
    VoicePack = 63,
    MeetingPanel =  67,
    HallBgm = 64,
    TonePack = 65,
    JoyStick = 68,
    HeadPhoto = 70,
    GadgetSkin = 71,
    //科研物品
    LabItem = 73,
}


public enum EUIScalerType
{
    Scaler,
    Ignore,
    NotScaler,
}

public enum MainScreenState
{
    Main,
    Team,
}

/// <summary>
/// None is 0 while the real conditions start at 1001, so default(EShopCondition) means no
/// condition.
/// </summary>
public enum EShopCondition
{
    None = 0,
    CupLevel = 1001,
    LimitVip = 1002,
}



/// <summary>
/// UnLock is 0, so an unset LockType reads as unlocked. The lock kinds run from 1 to 6.
/// </summary>
public enum LockType
{
    UnLock,
    MinCupLockIdCardLock,
    MinCupLock,
    MaxCupLockIdCardLock,
    CreditLock,
    BanGameLock,
    NeedAnswerLock
}

public enum MatchBan
{
    None,
    Qualifying,
    Space
}

/// <summary>
/// Only 0 and 6 are named. Casting 1 to 5 still yields a PTypeGroup, but with no name.
/// </summary>
public enum PTypeGroup : int
{
    Classic,
    God = 6,
}

public enum EShopSortType
{
    None,
    Rarity,
    GodPrice,
    CookiPrice,
    SellTime,
}


public enum EShopGroup
{
    None,
    Recommend,
    Chest,
    Discount,
    Occupation,
    Skin,
    Other,
    DailyChose,
    ExchangeShop,
    PieceShop,
    GiftBag,
    RecommendGiftBox,
    OccSkin,
    /// <summary>
    /// The implicit values end at OccSkin 12. Present restates 13 explicitly, and 16 is skipped
    /// before PresentSuit 17.
    /// </summary>
    Present = 13,
    PresentOthers = 14,
    LuckyStar = 15,
    PresentSuit = 17,
    PresentOccSkin = 18,
    PresentRidePet = 19,
}

public enum EShopSubGroup
{
    None,
    Suit,
    Head,
    Face,
    Cloth,
    Back,
    Discount1,
    Discount2,
    Discount3,
    KillEffect,
    HitEffect,
    Emote,
    Action,
    CardBack,
    CardPoses,
    LoadImage,
    EvolutionChange,
    PieceRubik,
    LuckyBox,
    VipShop,
    DailyChose,
    PieceOcc,
    PieceSkin,
    Pet,
    PetAppearance,
    PetAction,
    /// <summary>
    /// PetAction above is 25, so 26 to 32 have no member. Values are explicit from here, and
    /// PresentOthersItemGoods (38) is listed last although it falls between FaceShark 37 and
    /// ReportEffect 50.
    /// </summary>
    ItemGoods = 33,
    FaceShark = 37,
    ReportEffect = 50,
    PatTableEffect = 51,
    //虫虫对换公共商店
    CommonExchangeShop = 100,
    PetExchangeShop = 101,
    GoodsPreviewShop = 102,
    //特殊宝箱折扣组
    DiscountOccBox = 103,
    PrizePoolPreview = 104 ,
    PresentOthersItemGoods = 38,
}

public enum EShopLimitType
{
    None,
    TotalLimit,
    DailyLimit,
    WeeklyLimit,
    MonthlylyLimit,
}

public enum EGiftContentType
{
    None,
    MustGetGoods,
    CanGetGoods,
    ExtraGoods
}

public enum EExchangeBoxType
{
    None,
    OccBox,
    SkinBox,
}

public enum EFrequency
{
    None,
    EveryDay,
    EveryWeek,
    EveryMonth,
    Once,
}



public enum ENoticeType
{
    None = 0,
    Notice = 1,
    Banner = 2,
    ChatNotice = 3,
    SubBanner = 4,
}

/// <summary>
/// Negative and positive codes share this one enum. Every member is explicit, so an integer code
/// with no member still casts to ErrCodeType but has no name.
/// </summary>
public enum ErrCodeType
{
    HttpError = -123,
    SpaceEndError = -124,

    NetErr = -5,
    VersionErr = 2, // 需要更新版本
    PasswordErr = 5, // 密码不匹配
    SessionErr = 7, //如果收到api返回的session失效错误，则重新使用账号密码Login，重新获取session
    LoginOther = 16,
    LoginBindAcc = 18, //已绑定渠道账号

    PiNotEnough = 29, //PI不足
    CookiNotEnough = 30, //虫虫币不足
    DonutNotEnough = 35, //花环不足
    OldSeasonNotEnd = 37, //旧赛季未结束
    NewSeasonNotEnd = 47, //新赛季未结束
    ZoneIdChange = 44,
    GoldStarNotEnough = 46,
    SpacePointsNotEnough = 55, // 星际币不足
    PresentCoinNotEnough = 68, //赠送币不足
    YiDunTokenCheck = 87, //各种易盾token检测错误

    ChangeNameCardNotEnough = 835,

    //24小时未操作挂机角色逻辑
    PopUpHangUpWarning1 = 146,
    PopUpHangUpWarning2 = 147,
    PopUpHangUpWarning3 = 148,
    //平台错误
    PlatformFaile = 167,
    PlatformSessionErr = 168,
    CDkeyLogin = 208,
    EmailNotRegister = 220,
    UnBindErr = 222,
    //平台未注册
    PlatformNotRegister = 868,
    //俱乐部卡余量不足
    ClubCardNotEnough = 1262,
    TournamentSeasonEnd = 11530,
}

public enum GiftBoxType
{
    Normal,
    OccSkin,
}



public enum SystemChatType
{
    SystemChatId,	//系统聊天
    creditSystemId,	//信用系统
    letterSystemId,	//信件ID
    clubNoticeId,	//俱乐部通告
    GiftSystemId,	//礼物系统
    MemberShipSystemId,	//会员消息
}

public enum GiftType
{
    Normal,
    BP,
    GaChaToken,
    GaChaCommon
}

public enum GiftCostType
{
    Free,
    DirectBuy
}

/// <summary>
/// The implicit values are None 0, Mask3000 1 and Mask3200 2; the numbers in the names are not the
/// values.
/// </summary>
public enum NameDazzeleMask
{
    None,
    Mask3000,
    Mask3200,
}



/// <summary>
/// No member is 0, so default(FunctionOpenType) has no name. The first five members run from 1 to
/// 5, and RedEnvelopeOpenTime jumps to 31.
/// </summary>
public enum FunctionOpenType
{
    NewbieActivityOpen = 1,
    SchoolPartyOpenTime,
    SchoolPartyLimitTime,
    ActivitySignInOpenTime,
    ActivitySignInLimitTime,
    RedEnvelopeOpenTime = 31,
}

public enum NoticeIdType
{
    ShareVideo = 8,
    SubShareVideo = 10,
}

public enum MainUIFunctionalArea
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 names no area. The implicit run reaches
    /// BattleRoyal at 24; AsianFes takes 27 so it stays apart from Chest at 25.
    /// </summary>
    PrizeCup = 1,
    FindTeam,
    NewNews,
    Chat,
    BottomBar,
    Shop,
    Activity,
    NoviceProgram,
    BP,
    Hall,
    ScriptWorkshop,
    FirstRecharge,
    CommunityButton,
    BPMoneyButton,
    WatchButton,
    Banner,
    TurnEggs,
    NewActBag,
    NewbieCorner,
    ChristmasSign,
    ClubEnter,
    Rank,
    MusicPlayer,
    BattleRoyal,
    AsianFes = 27,
    Chest = 25,
    Tournament = 26,
    /// <summary>
    /// The explicit values 33 and 42 leave 28 to 32 and 34 to 41 unnamed. An unnumbered member
    /// added after WorldChat would become 43.
    /// </summary>
    NewFirstCharge = 33,
    WorldChat = 42,
}

/// <summary>
/// Numbering starts at 1, so 0 names no emergency. The implicit run ends at DragonBreakLight 19,
/// and 20 to 25 are unused before EvacuatePandas 26.
/// </summary>
public enum EmergencyType
{
    BreakLight = 1,
    BreakO2,
    BreakCom,
    BreakReactyor,
    BreakGeological,
    BreakDeck,
    RecBreak,
    PutOnOxygen,
    BreakBallast,
    BreakSubmarine,
    BreakElevator,
    CatchGhostElevator,
    Lightning,
    SoothePiranha,
    VehicleInvolvedAccident,
    StartTrain,
    BeDragon,
    DragonQuest,
    DragonBreakLight,
    EvacuatePandas = 26,
    EvacuateLightDestroy = 27
}


/// <summary>
/// The values are JoinTeam 1, JoinCustom 3, SchoolParty 4, ClubShare 5, RedEnvelope 7, SummerInvite
/// 8 and HorRememberActivity 19. The numbers 2 and 6 have no member.
/// </summary>
public enum EClipBoardType
{
    None,
    JoinTeam,
    JoinCustom = 3,
    SchoolParty,
    ClubShare,
    RedEnvelope = 7,
    SummerInvite,
    HorRememberActivity = 19,
}

/// <summary>
/// Off is 0 and each other member is a single bit (1, 2, 4), so states can be combined with | and
/// tested with &amp;. For example, On | Used gives 3, which has no name of its own.
/// </summary>
public enum LightBeamState
{
    Off = 0x0,
    On = 0x1,
    Used = 0x2,
    OnFakeDie = 0x4,
}

public enum FootEffectType
{
    None,
    Footprint,
    WaterFoam
}

public enum PlayerAnimatState
{
    Default = 0,
    Translation = 3,
    /// <summary>
    /// PlaceTranslation shares 3 with Translation, so a value of 3 equals both names. A switch can
    /// have only one case label for that value, and 1, 2 and 4 stay unnamed.
    /// </summary>
    PlaceTranslation = 3,
    CylinderTranslation = 5,
    OutcropTranslation = 6,
}

public enum SpecialAnimState
{
    None,
    GameRelax,
    EnterTeamAction,
    TeamRelaxAction,
}

public enum GameThemeType {
    None,
    Shark,
    SpaceMan,
    SugarMan
}

public enum EPIAcountType
{
    None,
    Login,
    Register,
    Bind,
}

public enum EPIAcountStepType
{
    None,
    PreLogin,
    LoginTips,
    Record,
    EmailInut,
    CodeInput,
    SureLogin,
    Register,
    RegisterFinish,
}

public enum EInputType
{
    None,
    Email,
    Tel
}

public enum EInputCheckType
{
    CharLimitSafeTrim,
    CharLimitNotTrim,
    LimitSafeString,
    LimitString,
}



public enum EUserType
{
    None,
    UnRealName,
    Nonage,
    Adult,
}

public enum GuideAbilityCondationType
{
    Default,
    SelfKillOther,
    OtherCloseLight,
    EmergenTask,
}

public enum HowToGet
{
    Chest,
    Sign,
    Other,
}

public enum InvitationFriendState
{
    TeamPage,
    CustomRoom,
    SchollParty,
    SummerActivity,
    AssembleActivity,
    ContestTeam,
    RedEnvelope,
    Recurrent,
    ShadowInvasion,
    Halloween,
}

/// <summary>
/// Uses uint as the underlying type, so the values are unsigned: Normal is 0 and BattleRoyale is 1.
/// </summary>
public enum OccAdjustType : uint
{
    Normal,
    BattleRoyale,
}

public enum ResourceGroupNumber
{
    LiarsBar = 60,
}

public enum ShopTipsFuncType
{
    None,
    ShopBoxOpen,
    ShopFreeObj,
    BagPieceCombine,
    ShopNewBox,
    ShopBoxUnlock,
    NewSomUnLock,
}

/// <summary>
/// No member is 0 or 1: FixedEndTime is 2 and BPBundle is 3.
/// </summary>
public enum SubscribeType
{
    FixedEndTime = 2,
    BPBundle = 3,
}

/// <summary>
/// The implicit numbering runs from None 0 to TurnOffLights 35. Inserting a member inside any
/// implicit run shifts every later member up to the next explicit value. A new member after
/// CloseHorSmallCardUI (239) would get 240.
/// </summary>
public enum GlobalEventKey
{
    None,
    OnEnterMainScreenUI,
    RecordVideoStateChange,
    OpenUI,
    SpaceStart,
    OnStartGame,
    OnLoginUser,
    OnCreditMsgReady,
    OnCreditMsgChanged,
    OnCreditIUnreadMsgCountChanged,
    SpaceEnd,
    SpaceQuit,
    CloseUI,
    WorldPlaformSignIn,
    BindPlatform,
    BagRedChange,
    JoinTeam,
    BPSeasonInfoChange,
    BPAfterGetTaskRewards,
    OnMoneyChanged,
    BPAfterGetLvRewards,
    RefBoxStoreHouse,
    RefTreasureInfo,
    NewbieActivityDayReward,
    ShowHuntCDTipsTime,
    RefPropHuntFleeNum,
    SetBerserkerLight,
    RefDoubleTeamState,
    ShowTeamMataCamera,
    CloseAllWithOut,
    SpaceNumChange,
    OnClickeNewbieBtn,
    OpenedUIListChange,
    SmallRobotShow,
    SmallRobotClose,
    TurnOffLights,
    /// <summary>
    /// 36 is skipped. This run climbs to CommonBPAfterGetLvRewards at 150.
    /// </summary>
    OnBuyShopGoods = 37,
    BPBuySuccess,
    BPBuyLevelSuccess,
    CloseBPMainUISound,
    OnBpAward,
    OnFirstRechargeIsGet,
    StartOrCancleMatch,
    OnNextPop,
    BPPreorderSuccess,
    RefreshGoodsPreview,
    OnRaffleTicketExpired,
    OnDirectTo,
    OnClearRoom,
    OnGodIdentityEnd,
    OnVipLevelChange,
    OnPlayerDie,
    OnSpaceKill,
    PlayerActorChange,
    SwitchWatchPlayer,
    RefCustomWatcherNum,
    SetCustomWatchCamType,
    AddCustomBarrageMessage,
    OnOpenShopStore,
    OnCloseShopStore,
    OnClickShopGroup,
    OnClickShopSubGroup,
    OnClickShopGoods,
    OnFollowListChange,
    OnPetInfoChange,
    ClubChatRefresh,
    OnClubInfoNotice,
    OnClubOnLineNumChange,
    OnOneRedPointChange,
    OnRedPointChange,
    OnHolySuitUpgrade,
    OnClubNewMessageChange,
    OnBagItemInfoChange,
    OnTeamActive,
    OnClubApply,
    OnHenshinSuccess,
    ClubInfoRefresh,
    ClubJobRefresh,
    OnIdentityMatchInfo,
    OnSetSelectCampData,
    OnMatchChange,
    OnSelectOccCardChange,
    RefCustomWatchData,
    OnChangeVoiceOpType,
    OnChangeSupportMultiVoice,
    OnChangeStage,
    OpenChildUI,
    ShowPlayerSayTip,
    OccStateChangeWatchPlayer,
    OnOnePlayerStageChange,
    DeadChangeWatchPlayer,
    CheckWatchPlayerDead,
    CheckWatchPlayerLive,
    CheckWatchPlayerSwallow,
    CheckWatchPlayerRewind,
    OnOnePlayerSendGameEmoji,
    OnChangeInputKeyShow,
    OnRoomPlayerChange,
    OnPlayerMuteStateChange,
    OnClubQQGroupApplyChange,
    OnGiftMessageReady,
    OnUpdatePlayer,
    ClubRedPacketUpdate,
    ClubRedPacketMainUpdate,
    WatchSelectOccClick,
    OnRefreshCustomMod,
    OnHideNameChange,
    OnHideRegionChange,
    OnRoomRecommendNotice,
    OnWatchJoinRoomNotice,
    OnViewChange,
    OnUpdateBag,
    OnSetGameTheme,
    ResetInputSystem,
    OnLockGroupChange,
    OnSelfOccChange,
    OnIntimatePointRefresh,
    EventRefreshEmoteEquiping,
    EventRefreshActionEquiping,
    OnGlobalCharmGiftNotice,
    TimelineSwitchIdle,
    OnRoomShareClothDataChange,
    RefreshPlayerTag,
    AddRoomPanelItemMsg,
    OnLikeOnePlayer,
    RoomPlayerPerform,
    ShowRoomFastChatUI,
    OpenRoomSendGift,
    CloseRoomSendGift,
    SyncSongProgress,
    OnExitLiveRoom,
    OnFollowLiveRoomChange,
    SetUserTitle,
    SummerInviteCoinChange,
    KtvRoomAddLikeNum,
    BRInitPlayerInfo,
    BRRefreshPlayerState,
    BRTeamOut,
    BRGameInfoBroadcast,
    ClimbingTowerAnimFinish,
    ClimbingTowerRefreshStart,
    ClimbingTowerRefreshEnd,
    OnOccEquipChange,
    OnOccCardChange,
    OnGadgetUpgrade,
    BRPlayerSetCDTime,
    CommonBPBuySuccess,
    CommonBPPreorderSuccess,
    CommonBPBuyLevelSuccess,
    CommonBPAfterGetLvRewards,
    /// <summary>
    /// 151 has no member, and RefreshCurActUI follows at 153.
    /// </summary>
    RefreshKingBuff = 152,
    RefreshCurActUI,
    /// <summary>
    /// Starts a run of three values, 164 to 166, ending at PopularityGiftItemPageClose.
    /// </summary>
    SpaceShipVoteUIOpen = 164,
    PopularityGiftItemPageOpen,
    PopularityGiftItemPageClose,
    SettingDoublePos = 169,
    OnPlayerSurvivorBlockChange = 171,
    OnRoomCharmGiftNotice,
    OnUpdateAimingBuff,
    OnUpdateLightBeam,
    /// <summary>
    /// This run covers 178 to 187 and ends at OnOnePlayerSendGameVoicePack. 188 and 189 are unused
    /// before OnUseVoiceChanger 190.
    /// </summary>
    OnSkillCancelBtnShow = 178,
    OnUpdateSkillApproach,
    OnMinimapSkillEffect,
    PartyRefApplyPlayerList,
    PartyRefMicPlayerList,
    PartyRefHaveNewApply,
    PartyRefClearUI,
    OnPlayerWarriorBlockChange,
    TransformDeathEvent,
    OnOnePlayerSendGameVoicePack,
    OnUseVoiceChanger = 190,
    OnOccSkinJoyStickChange = 192,
    /// <summary>
    /// RefreshGachaGateInfo is 204 and OnUpdateGrave is 205; 206 is unused.
    /// </summary>
    RefreshGachaGateInfo = 204,
    OnUpdateGrave,
    /// <summary>
    /// From 207 the implicit run continues to the end: the TB_ members take 208 to 222, and
    /// CloseHorSmallCardUI is 239.
    /// </summary>
    OnSelectModChange_LiarsBar = 207,
    TB_OpenCardResult,
    TB_ShowOpenCardResult,
    TB_UpdateTopPos,
    TB_ShowTipLanguage,
    TB_UpdateSelfBtnState,
    TB_PlayMainCard,
    TB_UpdateTopInfo,
    TB_ShowShootUI,
    TB_SetTopState,
    TB_ShowKetouTip,
    TB_ShowGhostTip,
    TB_InitTopClone,
    TB_ShowTipText,
    TB_ShowEmote,
    TB_ShowVoicePack,
    OnCurClothesChange,
    SetHandActionCD,
    SpaceShipMainUICenterLabel,
    DIYMaskLoadReady,
    OnClothItemLoadFinish,
    BattleRoyaleStart,
    GameStart,
    OnBRStackGrown,
    OnBRPlaceBet,
    UpdateStartRoomSkin,
    UpdateStartRoomSkinTips,
    UpdateScenePlayer,
    OpenRoomPlayers,
    CloseRoomPlayers,
    HalloweenMapSelectPlayer,
    OpenHorSmallCardUI,
    CloseHorSmallCardUI,
}
