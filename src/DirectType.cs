/*
 * Declares DirectType, a set of named integer codes starting with Empty at 0. The first 71 members
 * are numbered implicitly, 0 to 70. Later members mostly carry explicit values and are listed out
 * of numeric order, so a member's position in the list does not give its value.
 */
using UnityEngine;

/// <summary>
/// Empty is 0, so default(DirectType) and any unassigned field of this type read as Empty.
/// </summary>
public enum DirectType
{
    Empty,
    QuickMatch,
    NormarModeTeam,
    WarOfGodTeam,
    RankMatch,
    UGCMatch,
    Ranking,
    OpenShare,
    NormarModeMap1,
    NormarModeMap2,
    NormarModeMap3,
    NormarModeMap4,
    H5Web,
    ShareVideo,
    SchoolParty,
    LoginAward,
    NationalDay,
    NewbieActivity,
    BPTaskUI,
    JumpGetuiUI,
    SoloModeTeam,
    FirstRecharge,
    NewShop,
    ActivityShare,
    HorOccupationUI,
    HorChargeUI,
    ActivityCenter,
    BPMainUI,
    CupWay,
    HorRelaxaFightUI,
    HorSPQualifyingUI,
    HorMengXinGiftBag,
    OpenUrl,
    OpenRandomRolesMars,
    OpenAllRoles,
    NewbieConrner,
    TextNotice,
    WeekOffGift,
    BPPreorder,
    TurnEggs,
    PlayerInfo,
    OneDollarPass,
    VipRenewal,
    VipCardCharge,
    HorGetMoneyUI,
    GetSpacePoints,
    GetOccPiece,
    GetSkinPiece,
    SpecialSign,
    ClubChatUI,
    ClubRoom,
    HolySuitLevel,
    ClubEnterDialog,
    HolySuitMain,
    PetMain,
    NewVersionAct,
    WarningTips,
    OpenLanguageUrl,
    OpenSelectLevelUI,
    OpenSpecialShop,
    SelectGameMode,
    FirstRechargeNewUI,
    FirstRechargeNewPoplUI,
    MemberShipPageUI,
    RoomPartyPageUI,
    BattleRoyaleMainUI,
    SubscribeUI,
    PiggyBankUI,
    NewGodsWar,
    OpenNewGodsWarMars,
    CommonBattlePassMainUI,
    /// <summary>
    /// CommonBattlePassMainUI above is 70, so 71 has no member. The implicit count restarts from 72
    /// here, giving SpinWheel 73 through GoldSharkLottoMainUI 78.
    /// </summary>
    TurnEggsTwoLayerExchangeObject = 72,
    SpinWheel,
    GachaRouletteExchangObject,
    Tournament,
    ClubSeason,
    Relation,
    GoldSharkLottoMainUI,
    /// <summary>
    /// Numbering restarts at 87, so FirstChargeDoubleSelect is 88 and HorRememberPop is 89.
    /// </summary>
    FirstChargeDoubleSelectPop = 87,
    FirstChargeDoubleSelect,
    HorRememberPop,
    OpenLimitedGift = 95,
    OpenLuckyFlip = 96,
    GetLuckyFlipCoin = 98,
    BPVIPRoom = 99,

    /// <summary>
    /// Tanabata is 92 although it follows BPVIPRoom (99). An unnumbered member added after any line
    /// here takes that line's value plus one, which can repeat a number already used.
    /// </summary>
    Tanabata = 92,
    AstrologyPavilion = 84,
    OnePlusOneRecharge = 93,
    ExclusiveCard = 80,
    SubscribeBPBundle = 94,
    SubscribeBPBundlePopUp = 100,
    LimitedStarStore = 101,
    ClimbSnow = 102,//通天塔
    ClimbSnowMain = 104,

    SeriesGame = 105,
    ThreeInOneGiftPack = 106,

    SharkSoulTeam = 107,
    AwakenFightTeam = 108,
    BattleRoyalTeam = 109,
    NeZhaNaoHai = 110,
    CommonExchangeObjectUI = 112,
    CommonTipsJump = 113,

    ShadowInvasionPrewarm = 118,
    ShadowInvasionMain = 119,
    HalloweenMapActivity = 123,
    HalloweenStoreInGame = 131,
    HalloweemGame = 125,
    ComicIntroduce = 124,

    FestivalCountdown = 132,
    ActOccRewardBox = 130,
    EvacuateMod = 134,
    Laboratory = 135
}
