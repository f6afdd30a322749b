/// <summary>
/// Gathers string keys as named public fields of one class, so callers refer to a key by field name
/// instead of repeating its literal text. The first block is const, so its values are copied into
/// each use at compile time and can serve as switch case labels. Later fields are static, mostly
/// readonly, and are read at run time from the single copy made when the class initializes. Some
/// fields are arrays of keys that differ only by a numbered suffix, so a caller can pick one entry
/// by index. Several differently named fields hold identical key text, so editing one of them
/// leaves its twins as they were.
/// </summary>
public class SoundDefine
{
    /// <summary>
    /// Being const, this value and the others down to the Occupation_nz_dts group are written by
    /// the compiler straight into each place that uses them, which also lets them serve as switch
    /// case labels. A consuming assembly keeps the old text until it is rebuilt, so changing one of
    /// these keys means recompiling its users; the static fields further down are read at run time
    /// and do not carry that requirement.
    /// </summary>
    public const string occupation_bsl_xianxing             = "occupation_bsl_xianxing";
    public const string occupation_sw_shouji                = "occupation_sw_shouji";
    public const string occupation_jd_weizhuang             = "occupation_jd_weizhuang";
    public const string occupation_ys_tuo                   = "occupation_ys_tuo";
    public const string occupation_zhf_daoyou               = "occupation_zhf_daoyou";
    public const string occupation_gdg_donghua              = "occupation_gdg_donghua";
    public const string occupation_sgd_baozha               = "occupation_sgd_baozha";
    public const string occupation_sgd_erming               = "occupation_sgd_erming";
    public const string occupation_nw_kzjs                  = "occupation_nw_kzjs";
    public const string occupation_nw_lx                    = "occupation_nw_lx";
    public const string occupation_nw_lxcg                  = "occupation_nw_lxcg";
    public const string occupation_nw_lxsb                  = "occupation_nw_lxsb";
    public const string occupation_sjzz_dl                  = "occupation_sjzz_dl";
    public const string occupation_xcz_tan                  = "occupation_xcz_tan";
    public const string occupation_xcz_dun                  = "occupation_xcz_dun";
    public const string occupation_lb_start                 = "occupation_lb_start";
    public const string occupation_lb_loop                  = "occupation_lb_loop";
    public const string occupation_lb_tan                   = "occupation_lb_tan";
    public const string occupation_yz_loop                  = "occupation_yz_loop";
    /// <summary>
    /// The digit in lr2 and yz2 belongs to the key text. So occupation_yz2_dun and
    /// occupation_xcz_dun are unrelated strings despite the shared dun ending, and
    /// occupation_yz2_duntri is a third, longer key rather than a form of dun.
    /// </summary>
    public const string occupation_lr2_tiao                 = "occupation_lr2_tiao";
    public const string occupation_yz2_heart                = "occupation_yz2_heart";
    public const string occupation_yz2_dun                  = "occupation_yz2_dun";
    public const string occupation_yz2_duntri               = "occupation_yz2_duntri";
    public const string occupation_yz2_attack               = "occupation_yz2_attack";
    /// <summary>
    /// These six consts form two sets, other and self, each with a begin, an end and a loop key.
    /// Because each one is a plain string, passing a key from the self set where the other set was
    /// meant still compiles and simply names a different key.
    /// </summary>
    public const string occupation_timekillother_begin      = "occupation_timekillother_begin";
    public const string occupation_timekillother_end        = "occupation_timekillother_end";
    public const string occupation_timekillother_loop       = "occupation_timekillother_loop";
    public const string occupation_timekillself_begin       = "occupation_timekillself_begin";
    public const string occupation_timekillself_end         = "occupation_timekillself_end";
    public const string occupation_timekillself_loop        = "occupation_timekillself_loop";
    /// <summary>
    /// The azjr prefix returns further down as occupation_azjr_dts_chongneng and
    /// occupation_azjr_dts_chongnengwanbi. Those two are static readonly rather than const, so only
    /// these two azjr keys can be used as switch case labels.
    /// </summary>
    public const string occupation_azjr_pick                = "occupation_azjr_pick";
    public const string occupation_azjr_use                 = "occupation_azjr_use";
    public const string occupation_gzjr_use                 = "occupation_gzjr_use";
    public const string occupation_gzjr_jihuo               = "occupation_gzjr_jihuo";
    /// <summary>
    /// The gs group holds five keys. transoff1 and transoff2 are separate consts rather than an
    /// array, so a caller that chooses between them by a number has to branch on that number itself
    /// instead of indexing.
    /// </summary>
    public const string occupation_gs_hitted                = "occupation_gs_hitted";
    public const string occupation_gs_trans                 = "occupation_gs_trans";
    public const string occupation_gs_transoff1             = "occupation_gs_transoff1";
    public const string occupation_gs_transoff2             = "occupation_gs_transoff2";
    public const string occupation_gs_skill                 = "occupation_gs_skill";
    /// <summary>
    /// From here the field names stop matching their values: trouble_occ_ddg_boom holds
    /// Occ_ddg_boom, and trouble_occ_ddg_boom_loop holds Occ_ddg_boomloop, with a capital O and no
    /// underscore before loop. To trace a key from an asset back to code, search for the value
    /// text, not the field name.
    /// </summary>
    public const string trouble_occ_ddg_boom                = "Occ_ddg_boom";
    public const string trouble_occ_ddg_boom_loop           = "Occ_ddg_boomloop";
    public const string trouble_occ_ddg_player              = "Occ_ddg_player";
    /// <summary>
    /// The SMS_ fields hold vo_allgod_ keys; for example, SMS_Camp_Open is vo_allgod_random and
    /// SMS_Camp_Close is vo_allgod_randomshow. The second key starts with the first, so a
    /// StartsWith test on vo_allgod_random matches both, while an equality test matches only one.
    /// </summary>
    public const string SMS_Camp_Open                       = "vo_allgod_random";
    public const string SMS_Camp_Close                      = "vo_allgod_randomshow";
    public const string SMS_Occ_Lock                        = "vo_allgod_lock";
    public const string SMS_Occ_Unfold                      = "vo_allgod_unfold";
    public const string SMS_Occ_fold                        = "vo_allgod_fold";
    /// <summary>
    /// The Halloween fields map to task_Witch_ keys with a capital W. Under ordinal comparison that
    /// capital is significant, so the key text has to be reproduced exactly rather than rebuilt
    /// from the field name.
    /// </summary>
    public const string HalloweenWitchAppear                = "task_Witch_Born";
    public const string HalloweenWitchRun                   = "task_Witch_Run";
    public const string HalloweenWitchDisappear             = "task_Witch_Disapper";
    /// <summary>
    /// PitFallUp and PitFallDown hold occupation_gcs_dts_rise and occupation_gcs_dts_down. Their
    /// field names share no words with their values, so a search on either side finds only one end
    /// of the link.
    /// </summary>
    public const string PitFallUp                           = "occupation_gcs_dts_rise";
    public const string PitFallDown                         = "occupation_gcs_dts_down";
    public const string Sound_Bar_roleselect                = "Sound_Bar_roleselect";
    /// <summary>
    /// These four field names start with a capital O, while their values start with a lower-case
    /// occupation_, in line with the keys at the top; searching for the lower-case value finds
    /// these fields.
    /// </summary>
    public const string Occupation_nz_dts_kuoda             = "occupation_nz_dts_kuoda";
    public const string Occupation_nz_dts_kaiqi             = "occupation_nz_dts_kaiqi";
    public const string Occupation_nz_dts_chixu             = "occupation_nz_dts_chixu";
    public const string Occupation_nz_dts_baozha            = "occupation_nz_dts_baozha";

    /// <summary>
    /// Unlike the consts above, a static readonly field below gets its value once, when the class
    /// is first initialized, in the order written, and callers read it at run time. Changing such a
    /// value needs no rebuild of code that only reads it. Equal string literals compiled into one
    /// assembly share a single interned instance, so two fields spelled alike here refer to the
    /// same string object.
    /// </summary>
    public static readonly string BtnClick_Common         = "ui_common_select_01";
    public static readonly string ToggleOn_Common         = "ui_btn_on";
    public static readonly string ToggleOff_Common        = "ui_btn_off";
    public static readonly string TaskComplete_Common     = "task_Complete";
    /// <summary>
    /// Common_Open and Common_Close hold rank_open and rank_close, so these general-sounding field
    /// names lead to rank_ keys. The other close keys, UI_Common_Close and ui_common_close, are
    /// separate strings held by other fields.
    /// </summary>
    public static readonly string Common_Open            = "rank_open";
    public static readonly string Common_Close           = "rank_close";

    /// <summary>
    /// Team_Open and Team_Close mirror the rank pair above with a team_ prefix. The four keys are
    /// all distinct, so swapping a Team_ field for a Common_ field changes which key a caller uses
    /// without any compile error.
    /// </summary>
    public static readonly string Team_Open               = "team_open";
    public static readonly string Team_Close              = "team_close";

    public static readonly string BtnClick_Meeting        = "meetingbutton";
    public static readonly string ui_zyxz_lock            = "ui_zyxz_lock";
    



    //新SFX
    public static readonly string Common_Close_New				   = "UI_Common_Close";
    /// <summary>
    /// These keys begin with an upper-case UI_. The ui_common_close held by CommonClose further
    /// down differs from UI_Common_Close only in case. An ordinal comparison treats the two as
    /// different keys, while a case-insensitive one treats them as equal, so the comparer applied
    /// to these strings decides whether they collide.
    /// </summary>
    public static readonly string Menu_Expand_New				   = "UI_Menu_Expand";
    public static readonly string Menu_1stOpen_New				   = "UI_Menu_1stOpen";
    public static readonly string Menu_1stClose_New				   = "UI_Menu_1stClose";
    public static readonly string Menu_2ndOpen_New				   = "UI_Menu_2ndOpen";
    public static readonly string UI_Tab_Click_New				   = "UI_Tab_Click";
    public static readonly string UI_Tab_Expand_New				   = "UI_Tab_Expand";
    public static readonly string UI_Tab_Fold_New				   = "UI_Tab_Fold";
    public static readonly string Menu_GameStart_New			   = "UI_Menu_GameStart";
    public static readonly string ChangePartyBtn				   = "UI_PartySearchClick";

    /// <summary>
    /// These four fields keep names of their own, while their values are UI_MainScreenPai,
    /// UI_MainScreenPaiFly, UI_SpaceShipEndHeart and UI_SpaceShipEndFly. Each Fly key extends a
    /// shorter key, so a prefix test for UI_MainScreenPai matches the first two fields.
    /// </summary>
    public static readonly string GetNewPaiBoom					   = "UI_MainScreenPai";
    public static readonly string GetNewPaiFly					   = "UI_MainScreenPaiFly";
    public static readonly string LoveBright					   = "UI_SpaceShipEndHeart";
    public static readonly string LoveFly						   = "UI_SpaceShipEndFly";



    /// <summary>
    /// UI_Reward_01 holds the same text as ui_reward_01 further down. C# accepts both fields
    /// because identifiers are case-sensitive, and because equal literals are interned the two
    /// fields hold one string instance. Changing either value splits them into two keys.
    /// </summary>
    public static readonly string UI_Reward_01						= "ui_reward_01";
    public static readonly string UI_Reward_02						 = "ui_reward_02";



    /// <summary>
    /// The keys in this block mix prefixes such as ambience_, alarm_, ani_, ftr_, impostor_,
    /// panel_, report_, ui_ and bgm_. The prefix of a key therefore does not reveal which group of
    /// fields declares it, so look up the value text directly.
    /// </summary>
    public static readonly string AmongUsTheme						= "AmongUsTheme";
    public static readonly string MainAmbience						= "ambience_Mainambience";
    public static readonly string Emergencymeeting					= "alarm_emergencymeeting";
    public static readonly string Footstep							= "ani_footstep_06";
    public static readonly string TypeWriterEffect					= "eject_text";
    public static readonly string FtrLampOff						= "ftr_lamp_off";
    public static readonly string FtrLampOn							= "ftr_lamp_on";
    public static readonly string FtrShake							= "ftr_shake";
    /// <summary>
    /// Kill_Impostor and Killer_Infect, a few fields below, both hold impostor_kill and so resolve
    /// to one key. Giving one of them a new value is what makes them differ; the other keeps the
    /// old text.
    /// </summary>
    public static readonly string Kill_Impostor						= "impostor_kill";
    public static readonly string Kill_Alien						= "kill_Alien";
    public static readonly string Kill_Neck							= "kill_neck";
    /// <summary>
    /// Kill_Police holds skill_jz, so a filter for keys that start with kill_ misses it, even
    /// though it sits among the other Kill_ fields.
    /// </summary>
    public static readonly string Kill_Police						= "skill_jz";
    public static readonly string Be_Kill							= "be_kill";
    public static readonly string Notification						= "msg_receive";
    /// <summary>
    /// LaunchpadDiagnoseTick_Panel holds panel_LaunchpadDiagnoseTick, while DiagnoseTick further
    /// down holds the same text followed by new. They are different keys, and a StartsWith test on
    /// the shorter one would also match the longer.
    /// </summary>
    public static readonly string LaunchpadDiagnoseTick_Panel       = "panel_LaunchpadDiagnoseTick";
    public static readonly string ReportFoundBobdy					= "report_Bobdyfound";
    /// <summary>
    /// RoundStart holds Roundstart_MAIN with an upper-case MAIN, while Roundstart_Ready,
    /// Roundstart_imposter and Roundstart_crew use other casings after the same stem, so an ordinal
    /// match must copy each spelling exactly.
    /// </summary>
    public static readonly string RoundStart						= "Roundstart_MAIN";
    public static readonly string RoundReady						= "Roundstart_Ready";
    public static readonly string OldPlayerInfoPage					= "ui_btn_idcard";
    public static readonly string Killer_Infect						= "impostor_kill";
    public static readonly string SendMsg							= "msg_send";
    public static readonly string Engine_Explo						= "engine_explo";
    public static readonly string Discussion						= "ui_discussion";
    public static readonly string Roundstart_Imposter				= "Roundstart_imposter";
    public static readonly string Roundstart_Crew					= "Roundstart_crew";
    public static readonly string Victory_Impostor					= "victory_impostor";
    public static readonly string Victory_Crew						= "victory_crew";
    public static readonly string Victory_Normal					= "victory_impostor";
    /// <summary>
    /// MainScreenBack holds bgm_heartbeat, whereas Hide_Beartbeat near the prophunt fields holds
    /// hide_heartbeat. The two share a word but are separate keys.
    /// </summary>
    public static readonly string MainScreenBack					= "bgm_heartbeat";
    public static readonly string Progress_Bar						= "ui_progress_bar";
    public static readonly string Rise_Eucceed						= "ui_rise_eucceed";
    public static readonly string Rise_Failed						= "ui_rise_failed";
    public static readonly string Rankmvp							= "ui_rankmvp";
    public static readonly string LadderLower						= "action_Ladder_Lower";
    public static readonly string LadderUpper						= "action_Ladder_Upper";
    public static readonly string AirshipConveyor					= "panel_Airship_Conveyor";

    /// <summary>
    /// This array holds six keys at indices 0 to 5, from ui_fx_message1 at index 0 to
    /// ui_fx_message6 at index 5, so an index equal to Length, 6, throws IndexOutOfRangeException.
    /// readonly fixes only which array the field refers to. Writing an element, such as
    /// Vote_Message[2], is allowed, and every reader sees the change because they all share this
    /// one array.
    /// </summary>
    public static readonly string[] Vote_Message					= { "ui_fx_message1","ui_fx_message2","ui_fx_message3","ui_fx_message4","ui_fx_message5" ,"ui_fx_message6"  };

    public static readonly string Box_Gain_Costume					= "box_gain_costume";
    public static readonly string Char_Roll_Out						= "char_roll_out";
    public static readonly string Box_Gain_Idcard					= "box_gain_idcard";
    public static readonly string Box_Allshow						= "box_allshow";
    /// <summary>
    /// Progress_Barfull holds progress_barfull, which has no ui_ prefix. It therefore cannot be
    /// formed by appending full to the value of Progress_Bar, ui_progress_bar, and each key has to
    /// be taken from its own field.
    /// </summary>
    public static readonly string Progress_Barfull                  = "progress_barfull";
    public static readonly string Qualifying_Countdown 				= "ui_qualifying_countdown0";
    public static readonly string Qualifying_Show 					= "ui_qualifying_show";
    /// <summary>
    /// Unlock_BX holds unlock_BX and BoxTimeOver further down holds timeover_BX, both ending in an
    /// upper-case BX. BxFly and BxStarlight use a lower-case ui_bx_, which matters wherever keys
    /// are matched by ordinal comparison.
    /// </summary>
    public static readonly string Unlock_BX 		 				= "unlock_BX";
    public static readonly string BxFly 		 					= "ui_bx_fly";
    public static readonly string BxStarlight 		 				= "ui_bx_starlight";
    public static readonly string Passport_Switch 					= "passport_switch";
    public static readonly string Passport_CardCheck 				= "passport_cardcheck";
    public static readonly string bgm_Mainscreen 					= "bgm_Mainscreen";
    public static readonly string bgm_Enter 		 				= "bgm_Enter";
    public static readonly string ui_Mainscreen_play				= "ui_Mainscreen_play";

    /// <summary>
    /// PersonalData_ProgressFinish holds the progress key with _lastone appended, so
    /// ui_bp_get_trophy is a prefix of ui_bp_get_trophy_lastone. An equality test keeps the two
    /// apart; a prefix test does not.
    /// </summary>
    public static readonly string PersonalData_Progress 			= "ui_bp_get_trophy";
    public static readonly string PersonalData_ProgressFinish 		= "ui_bp_get_trophy_lastone";
    public static readonly string PersonalData_Appear 		 		= "panel_SpaceShipPersonalDataUI_TaskAppear";
    public static readonly string Voice_MVPplayer 		 			= "voice_MVPplayer";
    public static readonly string MVP_name 		 					= "ui_MVP_name";
    public static readonly string Ingame_Report 		 			= "ui_ingame_report";
    public static readonly string Ingame_Emergencymeeting 		 	= "ui_ingame_emergencymeeting";
    public static readonly string Ingame_Deathshow 		 			= "ui_ingame_deathshow";
    
    public static readonly string Sound_xwy_equip					= "sound_xwy_equip";
    public static readonly string Sound_launch_bgm					= "sound_launch_bgm";

    public static readonly string UI_Mainscreen_Button              = "ui_mainscreen_button";
    /// <summary>
    /// UI_BP_Levelup and Sound_BPLevelup further down hold the same text, ui_BP_levelup, so they
    /// are one key under two names. Editing only one value splits them.
    /// </summary>
    public static readonly string UI_BP_Levelup                     = "ui_BP_levelup";

    /// <summary>
    /// UI_FX_Message lists the same six strings in the same order as Vote_Message, but it is a
    /// separate array object. The elements compare equal, while ReferenceEquals on the two arrays
    /// is false, and writing to one array does not change the other.
    /// </summary>
    public static readonly string[] UI_FX_Message                   = { "ui_fx_message1","ui_fx_message2","ui_fx_message3","ui_fx_message4","ui_fx_message5","ui_fx_message6" };

    public static readonly string AddDeathBody 						= "Sound_jitui";

    /// <summary>
    /// These two azjr keys are static readonly, unlike the azjr consts at the top, so they cannot
    /// be used as switch case labels. The second key is the first with wanbi appended, so the first
    /// is a prefix of the second.
    /// </summary>
    public static readonly string occupation_azjr_dts_chongneng 	= "occupation_azjr_dts_chongneng";
    public static readonly string occupation_azjr_dts_chongnengwanbi = "occupation_azjr_dts_chongnengwanbi";


    //地图音效
    public static readonly string Admin_walletout					= "panel_admin_walletout";

    /// <summary>
    /// Admin_cardmove holds four keys, from panel_admin_cardmove1 at index 0 to
    /// panel_admin_cardmove4 at index 3. The suffix is the index plus one, so index 1 gives
    /// cardmove2 and index 4 is out of range.
    /// </summary>
    public static readonly string[] Admin_cardmove					= { "panel_admin_cardmove1", "panel_admin_cardmove2", "panel_admin_cardmove3", "panel_admin_cardmove4" };

    /// <summary>
    /// Admin_carddeny and Admin_cardaccept hold the same text as AdminCarddeny and CardAccept
    /// further down, so each key is reachable through two fields. Changing one field leaves the
    /// other holding the old key.
    /// </summary>
    public static readonly string Admin_carddeny					= "panel_admin_carddeny";
    public static readonly string Admin_cardaccept					= "panel_admin_cardaccept";

    /// <summary>
    /// The garbage keys put garb before differently cased endings: garbdrop, garbLoop and garbEnd.
    /// GarbageStart, declared after Cafeteria_leverletgo, holds panel_garbStart, so the order of
    /// declaration does not follow a start, drop, loop, end sequence.
    /// </summary>
    public static readonly string GarbageDrop						= "panel_garbdrop";
    public static readonly string GarbageLoop						= "panel_garbLoop";
    public static readonly string GarbageEnd						= "panel_garbEnd";

    public static readonly string Cafeteria_leverletgo				= "panel_cafeteria_leverletgo";

    public static readonly string GarbageStart						= "panel_garbStart";

    public static readonly string DivertPower						= "panel_divertpower_switch";

    /// <summary>
    /// Electrical_wire holds three keys at indices 0 to 2 with suffixes 1 to 3, so an index of 3 is
    /// out of range. A picker that uses Length as its exclusive upper bound stays in range if
    /// entries are added.
    /// </summary>
    public static readonly string[] Electrical_wire					= { "panel_electrical_wire1", "panel_electrical_wire2", "panel_electrical_wire3" };

    public static readonly string Electrical_Distributro			= "panel_electrical_Distributorspin";
    public static readonly string Electrical_distributorcorrect1	= "panel_electrical_distributorcorrect1";
    public static readonly string Electrical_wrong					= "panel_electrical_distributorWrong";

    /// <summary>
    /// Medbay holds five liquid keys at indices 0 to 4 with suffixes 1 to 5; for example, index 4
    /// gives panel_medbay_liquid5.
    /// </summary>
    public static readonly string[] Medbay							= { "panel_medbay_liquid1", "panel_medbay_liquid2", "panel_medbay_liquid3", "panel_medbay_liquid4", "panel_medbay_liquid5" };

    public static readonly string Med_reagentappear					= "panel_med_reagentappear";
    public static readonly string Med_button						= "panel_med_button";
    public static readonly string Med_buttonfail					= "panel_med_buttonfail";
    public static readonly string Medbayscan						= "panel_medbayscan";
    public static readonly string Medtext							= "panel_medtext";

    public static readonly string Nav_chartcourse					= "panel_nav_chartcourse";

    /// <summary>
    /// Despite the trailing 1 in its name, O2_leaf1 holds all three leaf keys, panel_O2_leaf1 to
    /// panel_O2_leaf3, at indices 0 to 2, and O2_suck1 below does the same for the suck keys. So
    /// O2_leaf1[1] is panel_O2_leaf2.
    /// </summary>
    public static readonly string[] O2_leaf1						= { "panel_O2_leaf1","panel_O2_leaf2","panel_O2_leaf3" };

    public static readonly string[] O2_suck1						= { "panel_O2_suck1","panel_O2_suck2","panel_O2_suck3" };

    /// <summary>
    /// The reactor keys come in pairs of an action and its failure: start with startfail, and
    /// manifold with manifoldfail. The fail keys add an underscore, so panel_reactor_startfail does
    /// not begin with panel_reactorstart.
    /// </summary>
    public static readonly string Reactorstart						= "panel_reactorstart";
    public static readonly string Reactor_startfail					= "panel_reactor_startfail";
    public static readonly string Reactormanifold					= "panel_reactormanifold";
    public static readonly string Reactor_manifoldfail				= "panel_reactor_manifoldfail";

    public static readonly string SheildOFF							= "panel_sheildOFF";
    public static readonly string SheildON							= "panel_sheildON";

    public static readonly string Storage_fuel						= "panel_storage_fuel";

    public static readonly string Weaponfire						= "panel_weaponfire";
    /// <summary>
    /// Weaponhit holds three keys at indices 0 to 2, while Weaponfire is a single key. A fire key
    /// is therefore looked up by field alone, and a hit key by field and index.
    /// </summary>
    public static readonly string[] Weaponhit						= { "panel_weaponhit1","panel_weaponhit2","panel_weaponhit3" };

    public static readonly string Electrical_switch					= "panel_electrical_Sabotageswitch";

    public static readonly string Downdata							= "panel_downdata";
    public static readonly string WavaForm_Loop						= "panel_waveform_loop";
    public static readonly string WavaForm_correct				    = "panel_waveform_correct";

    public static readonly string Panel_Pray						= "panel_pray";

    public static readonly string FuseWire_Twist					= "panel_fusewire_twist";
    /// <summary>
    /// FuseWire_Connect_S holds a key that starts with an upper-case Panel_, while Twist and
    /// Connect_L start with a lower-case panel_. Clockin_Key, Clockin_Welcome,
    /// monsterspecimen_puugin and inject below also use Panel_, so the casing of the prefix varies
    /// within this stretch of keys.
    /// </summary>
    public static readonly string FuseWire_Connect_S				= "Panel_fusewire_connect_s";
    public static readonly string FuseWire_Connect_L				= "panel_fusewire_connect_l";

    public static readonly string Clockin_Key						= "Panel_clockin_key";
    public static readonly string Clockin_Welcome					= "Panel_clockin_welcome";

    public static readonly string Ugc_Place							= "ugc_place";
    public static readonly string Ugc_Rotate						= "ugc_rotate";
    public static readonly string Ugc_Cancel						= "ugc_cancel";
    public static readonly string Ugc_Delete						= "ugc_delete";
    public static readonly string Ugc_Move                          = "ugc_move";

    public static readonly string monsterspecimen_puugin			= "Panel_monsterspecimen_plugin";

    public static readonly string inject							= "Panel_venomtank_inject";

    /// <summary>
    /// The ten EnterID fields are separate values rather than an array, with suffixes 01 to 10
    /// padded to two digits. Code that holds a digit cannot index them and has to select the field
    /// itself; for example, 3 maps to EnterID03, which holds panel_enterID_03.
    /// </summary>
    public static readonly string EnterID01 = "panel_enterID_01";

    public static readonly string EnterID02 = "panel_enterID_02";

    public static readonly string EnterID03 = "panel_enterID_03";

    public static readonly string EnterID04 = "panel_enterID_04";

    public static readonly string EnterID05 = "panel_enterID_05";

    public static readonly string EnterID06 = "panel_enterID_06";

    public static readonly string EnterID07 = "panel_enterID_07";

    public static readonly string EnterID08 = "panel_enterID_08";

    public static readonly string EnterID09 = "panel_enterID_09";

    public static readonly string EnterID10 = "panel_enterID_10";

    /// <summary>
    /// ReassemblePickup_01 and _02 hold the same text as reassemblePickup_01 and _02 further down,
    /// whose names differ only in the case of the first letter. C# treats them as separate fields,
    /// and because each pair holds the same interned literal, each pair refers to one string.
    /// </summary>
    public static readonly string ReassemblePickup_01 = "panel_reassemblePickup_01";

    public static readonly string ReassemblePickup_02 = "panel_reassemblePickup_02";

    public static readonly string Reassembleattach = "panel_reassembleattach";


    /// <summary>
    /// WeatherStart holds Panel_weatherstart with an upper-case Panel_, while WeatherNodeMove below
    /// holds panel_weathernodemove in lower case, so the two weather keys do not share an exact
    /// prefix.
    /// </summary>
    public static readonly string WeatherStart = "Panel_weatherstart";

    public static readonly string DiagnoseStart = "panel_LaunchpadDiagnoseStart";

    public static readonly string DiagnoseTick = "panel_LaunchpadDiagnoseTicknew";

    public static readonly string CardAccept = "panel_admin_cardaccept";

    /// <summary>
    /// KeyGrab, KeyInsert, KeyTurn and KeysOpen hold four separate keys. The last uses the plural,
    /// panel_keysopen, so it does not follow the pattern panel_key plus a verb that the other three
    /// share.
    /// </summary>
    public static readonly string KeyGrab = "panel_keygrab";

    public static readonly string KeyInsert = "panel_keyinsert";

    public static readonly string KeyTurn = "panel_keyturn";

    public static readonly string KeysOpen = "panel_keysopen";

    public static readonly string DrillButton = "panel_drillbutton";

    public static readonly string DoorSwitch = "panel_doorswitch";

    public static readonly string WaterwheelOpen = "panel_waterwheelopen";

    public static readonly string WaterwheelTurn = "panel_waterwheelturn";

    public static readonly string telescopeScan = "panel_telescopescan";

    public static readonly string tempButton = "panel_tempbutton";

    public static readonly string O2Grab = "panel_O2grab";

    public static readonly string O2Drop = "panel_O2drop";

    public static readonly string O2Plugin = "panel_O2plugin";

    public static readonly string O2Airloop = "panel_O2airloop";

    public static readonly string O2plugout = "panel_O2plugout";

    public static readonly string WaterFill = "panel_waterfill";

    /// <summary>
    /// The beverage keys mix casings after panel_, as in beverageButton, beverageOpen and
    /// beverageshake. AdminCarddeny sits among them but belongs with the admin card keys.
    /// </summary>
    public static readonly string BeverageButton = "panel_beverageButton";

    public static readonly string AdminCarddeny = "panel_admin_carddeny";

    public static readonly string BeverageOpen = "panel_beverageOpen";

    public static readonly string BeverageClose = "panel_beverageClose";

    public static readonly string BeverageShake = "panel_beverageshake";

    public static readonly string BeverageLand = "panel_beverageLand";

    public static readonly string SpecimenOpen = "panel_specimenOpen";

    public static readonly string SpecimenClose = "panel_specimenClose";

    public static readonly string SpecimenPlace = "panel_specimenPlace";

    public static readonly string SpecimenPlace2 = "panel_specimenPlace";

    /// <summary>
    /// The boarding keys use panel_boarding, while the ScanBoardingPass fields further down use
    /// panel_ScanBoardingPass_. They are distinct keys even where the actions are alike, such as
    /// BoardingFlip and ScanBoardingPass_TurnCard.
    /// </summary>
    public static readonly string BoardingSlidein = "panel_boardingSlidein";

    public static readonly string BoardingFlip = "panel_boardingFlip";

    public static readonly string BoardingStartscan = "panel_boardingStartscan";

    public static readonly string BoardingBoop = "panel_boardingBoop";

    /// <summary>
    /// WifiSlider, WifiOpen and WifiClose hold panel_Wifi keys, which are separate from the
    /// panel_RebootWifi_ keys held by the RebootWifi fields further down.
    /// </summary>
    public static readonly string WifiSlider = "panel_WifiSlider";

    public static readonly string WifiOpen = "panel_WifiOpen";

    public static readonly string WifiClose = "panel_WifiClose";

    public static readonly string WeatherNodeMove = "panel_weathernodemove";

    public static readonly string TaskInprogress = "task_Inprogress";

    /// <summary>
    /// CommonClose holds ui_common_close, the third close key in the class after rank_close and
    /// UI_Common_Close. The three are distinct strings under ordinal comparison, so switching a
    /// caller between these fields changes the key it uses.
    /// </summary>
    public static readonly string CommonClose = "ui_common_close";

    /// <summary>
    /// TaskComplete and TaskComplete_Common near the top hold the same text, task_Complete, so
    /// either field yields one key.
    /// </summary>
    public static readonly string TaskComplete = "task_Complete";
   
    /// <summary>
    /// The three signal strengths are separate fields, High, Middle and Low, rather than an array,
    /// so a caller that maps a strength level to a key has to choose the field explicitly.
    /// </summary>
    public static readonly string SignalHigh = "panel_Signal_High";
   
    public static readonly string SignalMiddle = "panel_Signal_Middle";
    
    public static readonly string SignalLow = "panel_Signal_Low";
    
    public static readonly string SignalreceiveUpload = "panel_signalreceive_upload";
    
    /// <summary>
    /// The RewindTapes keys are one pause button key and five playback stages. Accelerate is a
    /// suffix of InitialAccelerate, so an EndsWith test on Accelerate matches both keys, while
    /// equality keeps them apart.
    /// </summary>
    public static readonly string RewindTapesBtnPause = "panel_RewindTapes_btn_pause";
    
    public static readonly string RewindTapesNormal = "panel_RewindTapes_Normal";
    
    public static readonly string RewindTapesFast = "panel_RewindTapes_Fast";
    
    public static readonly string RewindTapesInitialAccelerate = "panel_RewindTapes_InitialAccelerate";
    
    public static readonly string RewindTapesAccelerate = "panel_RewindTapes_Accelerate";
    
    public static readonly string RewindTapesSlowDown = "panel_RewindTapes_SlowDown";

    public static readonly string StabilizeSteering2Pullrod = "panel_StabilizeSteering2_pullrod";

    public static readonly string StabilizeSteering2Wheel = "panel_StabilizeSteering2_wheel";

    public static readonly string StabilizeSteering2Horn = "panel_StabilizeSteering2_horn";

    public static readonly string ClothingHat = "panel_Clothing_Hat";

    public static readonly string ClothingGlasses = "panel_Clothing_Glasses";

    public static readonly string ClothingClothes = "panel_Clothing_Clothes";

    public static readonly string ClothingCorrect = "panel_Clothing_Correct";

    public static readonly string ClothingError = "panel_Clothing_Error";
    
   

	public static readonly string ClickSymbol = "ui_ClickSymbol";
   
	
    /// <summary>
    /// The PutAway keys run in parallel for rifles and pistols, each with take, placed and hooked.
    /// The six keys differ only in the weapon word and the final action.
    /// </summary>
    public static readonly string PutAwayRiflesTake = "panel_PutAwayRifles_take";
   
    public static readonly string PutAwayRiflesPlaced = "panel_PutAwayRifles_placed";
    
    public static readonly string PutAwayRiflesHooked = "panel_PutAwayRifles_hooked";
    
    public static readonly string PutAwayPistolsTake = "panel_PutAwayPistols_take";
    
    public static readonly string PutAwayPistolsPlaced = "panel_PutAwayPistols_placed";
    
    public static readonly string PutAwayPistolsHooked = "panel_PutAwayPistols_hooked";

    public static readonly string EmptyGarbageRub = "panel_EmptyGarbage_rub_metal_inter";

    public static readonly string SortRecordsTake = "panel_SortRecords_take";
    
    public static readonly string SortRecordsStuffVert = "panel_SortRecords_stuff_vert";

    public static readonly string SortRecordsStuffHoriz = "panel_SortRecords_suff_horiz";
    
    public static readonly string SortRecordsStuffHorizOpen = "panel_SortRecords_suff_horiz_open";
    
    public static readonly string SortRecordsStuffHorizClose = "panel_SortRecords_suff_horiz_close";
    
	public static readonly string GameFeedback = "panel_game_Feedback";


    /// <summary>
    /// CleanToilet has take and press keys numbered 01 to 03 as six separate fields, plus flush and
    /// vib. With no array here, the caller has to map a step number to its field.
    /// </summary>
    public static readonly string CleanToiletTake01 = "panel_CleanToilet_take_01";

    public static readonly string CleanToiletTake02 = "panel_CleanToilet_take_02";

    public static readonly string CleanToiletTake03 = "panel_CleanToilet_take_03";

    public static readonly string CleanToiletPress01 = "panel_CleanToilet_press_01";

    public static readonly string CleanToiletPress02 = "panel_CleanToilet_press_02";

    public static readonly string CleanToiletPress03 = "panel_CleanToilet_press_03";

    public static readonly string CleanToiletFlush = "panel_CleanToilet_flush";

    public static readonly string CleanToiletVib = "panel_CleanToilet_vib";

    public static readonly string DevelopPhotosWaterin = "panel_DevelopPhotos_waterin";

    public static readonly string DevelopPhotosWaterout = "panel_DevelopPhotos_waterout";

    public static readonly string DecontaminateSpray = "panel_Decontaminate_spray";

    /// <summary>
    /// UnlockSafeStop01 to 03 hold keys with the number joined straight onto stop, as in
    /// panel_UnlockSafe_stop01. The CleanToilet keys above instead put an underscore before the
    /// number, as in panel_CleanToilet_take_01.
    /// </summary>
    public static readonly string UnlockSafeTurn = "panel_UnlockSafe_turn";
    
    public static readonly string UnlockSafeStop01 = "panel_UnlockSafe_stop01";
    
    public static readonly string UnlockSafeStop02 = "panel_UnlockSafe_stop02";
    
    public static readonly string UnlockSafeStop03 = "panel_UnlockSafe_stop03";
    
    public static readonly string UnlockSafeRodEasy = "panel_UnlockSafe_rod_easy";
    
    public static readonly string UnlockSafeRodHard = "panel_UnlockSafe_rod_hard";
    
    public static readonly string UnlockSafeRodStuck = "panel_UnlockSafe_rod_stuck";
    
    public static readonly string UnlockSafeOpen = "panel_UnlockSafe_open";

    public static readonly string Turn_Password = "panel_Turn_Password";

    public static readonly string Turn_Handle = "panel_Turn_Handle";

    /// <summary>
    /// ResetbreakersPull is a prefix of both ResetbreakersPullSuccess and
    /// ResetbreakersPullBeDefeated, which add _Success and _BeDefeated, so only matching by
    /// equality keeps the three apart. The panel_sus_resetBreak_ keys further down form a separate
    /// family.
    /// </summary>
    public static readonly string ResetbreakersPull = "panel_resetbreakers_pull";

    public static readonly string ResetbreakersPullSuccess = "panel_resetbreakers_pull_Success";

    public static readonly string ResetbreakersPullBeDefeated = "panel_resetbreakers_pull_BeDefeated";

    public static readonly string RubyWipe01 = "panel_ruby_wipe_01";
    
    public static readonly string RubyWipe02 = "panel_ruby_wipe_02";
    
    public static readonly string RubyWipe03 = "panel_ruby_wipe_03";
    
    /// <summary>
    /// RubyWipeCleared holds panel_ruby_cleared, without the wipe word that its three siblings
    /// carry, so a search for panel_ruby_wipe_ does not find it.
    /// </summary>
    public static readonly string RubyWipeCleared = "panel_ruby_cleared";

    /// <summary>
    /// MakeHamburger has a PickUp and a PutDown key for each of five ingredients, ten fields in
    /// all. The key for an ingredient and an action is panel_MakeHamburger_ followed by the two
    /// words joined; for example, bread and PutDown give panel_MakeHamburger_BreadPutDown.
    /// </summary>
    public static readonly string MakeHamburger_MeatPickUp = "panel_MakeHamburger_MeatPickUp";

    public static readonly string MakeHamburger_MeatPutDown = "panel_MakeHamburger_MeatPutDown";

    public static readonly string MakeHamburger_VegetablesPickUp = "panel_MakeHamburger_VegetablesPickUp";

    public static readonly string MakeHamburger_VegetablesPutDown = "panel_MakeHamburger_VegetablesPutDown";

    public static readonly string MakeHamburger_BreadPickUp = "panel_MakeHamburger_BreadPickUp";

    public static readonly string MakeHamburger_BreadPutDown = "panel_MakeHamburger_BreadPutDown";

    public static readonly string MakeHamburger_OnionPickUp = "panel_MakeHamburger_OnionPickUp";

    public static readonly string MakeHamburger_OnionPutDown = "panel_MakeHamburger_OnionPutDown";

    public static readonly string MakeHamburger_TomatoPickUp = "panel_MakeHamburger_TomatoPickUp";

    public static readonly string MakeHamburger_TomatoPutDown = "panel_MakeHamburger_TomatoPutDown";

    public static readonly string RepairShower_WaveHammer = "panel_RepairShower_WaveHammer";

    public static readonly string RepairShower_Knock01 = "panel_RepairShower_Knock_01";

    public static readonly string RepairShower_Knock02 = "panel_RepairShower_Knock_02";

    public static readonly string RepairShower_Knock03 = "panel_RepairShower_Knock_03";

    /// <summary>
    /// BathTowel_Pickup holds panel_BathTowel_Pickup with no number, a key distinct from the
    /// numbered Pickup_01 to Pickup_03 that follow. The PutToBasket keys come only in numbered
    /// form.
    /// </summary>
    public static readonly string BathTowel_Pickup = "panel_BathTowel_Pickup";

    public static readonly string BathTowel_Pickup01 = "panel_BathTowel_Pickup_01";

    public static readonly string BathTowel_Pickup02 = "panel_BathTowel_Pickup_02";

    public static readonly string BathTowel_Pickup03 = "panel_BathTowel_Pickup_03";

    public static readonly string BathTowel_PutToBasket01 = "panel_BathTowel_PutToBasket_01";

    public static readonly string BathTowel_PutToBasket02 = "panel_BathTowel_PutToBasket_02";

    public static readonly string BathTowel_PutToBasket03 = "panel_BathTowel_PutToBasket_03";

    public static readonly string FixWiring_Open = "panel_FixWiring_Open";

    public static readonly string FixWiring_Close = "panel_FixWiring_Close";

    public static readonly string PrimeShields_Red = "panel_PrimeShields_Red";

    public static readonly string PrimeShields_White = "panel_PrimeShields_White";

    public static readonly string CommsSabotaged2_Noise = "panel_CommsSabotaged2_Noise";

    public static readonly string CommsSabotaged2_Nice = "panel_CommsSabotaged2_Nice";

    /// <summary>
    /// WaterPlants2 has Growth and GrowthComplete keys, each numbered 01 to 03, six fields in all.
    /// panel_WaterPlants2_Growth_01 is not a prefix of panel_WaterPlants2_GrowthComplete_01,
    /// because Complete comes before the underscore.
    /// </summary>
    public static readonly string WaterPlants2_Growth_01 = "panel_WaterPlants2_Growth_01";

    public static readonly string WaterPlants2_Growth_02 = "panel_WaterPlants2_Growth_02";

    public static readonly string WaterPlants2_Growth_03 = "panel_WaterPlants2_Growth_03";

    public static readonly string WaterPlants2_GrowthComplete_01 = "panel_WaterPlants2_GrowthComplete_01";

    public static readonly string WaterPlants2_GrowthComplete_02 = "panel_WaterPlants2_GrowthComplete_02";

    public static readonly string WaterPlants2_GrowthComplete_03 = "panel_WaterPlants2_GrowthComplete_03";
    
    
    public static readonly string reassemblePickup_01 = "panel_reassemblePickup_01";

    public static readonly string reassemblePickup_02 = "panel_reassemblePickup_02";
    
    /// <summary>
    /// The SortSamples keys put an underscore before the number, as in panel_SortSamples_Take_01,
    /// while the field names drop it, as in SortSamples_Take01.
    /// </summary>
    public static readonly string SortSamples_Take01 = "panel_SortSamples_Take_01";
    
    public static readonly string SortSamples_Take02 = "panel_SortSamples_Take_02";
    
    public static readonly string SortSamples_Take03 = "panel_SortSamples_Take_03";
    
    public static readonly string SortSamples_PutDown01 = "panel_SortSamples_PutDown_01";
    
    public static readonly string SortSamples_PutDown02 = "panel_SortSamples_PutDown_02";
    
    public static readonly string SortSamples_PutDown03 = "panel_SortSamples_PutDown_03";
    
    public static readonly string RebootWifi_Open = "panel_RebootWifi_Open";
    
    public static readonly string RebootWifi_Close = "panel_RebootWifi_Close";
    
    public static readonly string RebootWifi_SliderDown = "panel_RebootWifi_SliderDown";
    
    public static readonly string FillCanisters_PickUp = "panel_FillCanisters_PickUp";
    
    public static readonly string FillCanisters_Fill = "panel_FillCanisters_Fill";
    
    public static readonly string FillCanisters_AirInflation = "panel_FillCanisters_AirInflation";
    
    public static readonly string FillCanisters_Deflate = "panel_FillCanisters_Deflate";
    
    public static readonly string MonitorTree_Nutri = "panel_MonitorTree_Nutri";
    
    public static readonly string RecordTemperature_Switch = "panel_RecordTemperature_Switch";
    
    public static readonly string StoreArtifacts_Open = "panel_StoreArtifacts_Open";
    
    public static readonly string StoreArtifacts_Close = "panel_StoreArtifacts_Close";
    
    public static readonly string StoreArtifacts_Take = "panel_StoreArtifacts_Take";
    
    public static readonly string StoreArtifacts_PutDown = "panel_StoreArtifacts_PutDown";
    
    public static readonly string ScanBoardingPass_TakeOutCard = "panel_ScanBoardingPass_TakeOutCard";
    
    public static readonly string ScanBoardingPass_TurnCard = "panel_ScanBoardingPass_TurnCard";
    
    public static readonly string ScanBoardingPass_Flicker = "panel_ScanBoardingPass_Flicker";
    
    /// <summary>
    /// VentMoves holds three keys at indices 0 to 2. Vent_In and Vent_Out below are single keys,
    /// and OutVent much further down holds jump_pipe, a key unrelated to vent_out despite its name.
    /// </summary>
    public static readonly string[] VentMoves                      = { "vent_move1","vent_move2", "vent_move3" };
    public static readonly string Vent_In                       = "vent_in";
    
    public static readonly string Vent_Out                       = "vent_out";
    public static readonly string Panel_Junk                       = "panel_junk";

    /// <summary>
    /// The CleanNavScreen keys use different words from their field names, so to trace a key such
    /// as panel_daohang_caboli back to CleanNavScreen_Clean, search for the value text.
    /// </summary>
    public static readonly string CleanNavScreen_Clean = "panel_daohang_caboli";

    public static readonly string CleanNavScreen_Pin = "panel_daohang_didian";

    public static readonly string CleanNavScreen_End = "panel_daohang_zhongdian";

    /// <summary>
    /// The FixWiring_New_ keys use panel_dianxian_. FixWiring_Open and FixWiring_Close above hold
    /// separate panel_FixWiring_ keys, and both sets exist side by side.
    /// </summary>
    public static readonly string FixWiring_New_Pull = "panel_dianxian_pull";

    public static readonly string FixWiring_New_Correct = "panel_dianxian_true";

    public static readonly string FixWiring_New_Wrong = "panel_dianxian_wrong";

    /// <summary>
    /// CleanO2Filter_New_Clean holds panel_CleanFilter_Swing02, whose text contains neither O2 nor
    /// New. The CleanO2Filter2 drip keys further down are a separate set.
    /// </summary>
    public static readonly string CleanO2Filter_New_Clean = "panel_CleanFilter_Swing02";

    public static readonly string UnlockManifolds_New_Turn = "panel_UnlockManifolds3_Scroll";

    public static readonly string FixFan_Block = "panel_FixFan_Block";

    public static readonly string FixFan_PickUpObj = "panel_fengshan_peng";

    public static readonly string FixFan_Turn = "panel_fengshan_zhuan";

    /// <summary>
    /// The key of ChartCourse_New_Chart is a prefix of the key of ChartCourse_New_ChartEnd:
    /// panel_ChartCourse2_Draw against panel_ChartCourse2_Draw_Down. ChartCourse_New_Wrong holds
    /// panel_hangxian_wrong, outside the ChartCourse2 stem.
    /// </summary>
    public static readonly string ChartCourse_New_Chart = "panel_ChartCourse2_Draw";

    public static readonly string ChartCourse_New_ChartEnd = "panel_ChartCourse2_Draw_Down";

    public static readonly string ChartCourse_New_TakeOff = "panel_ChartCourse2_FlySpaceship";

    public static readonly string ChartCourse_New_Wrong = "panel_hangxian_wrong";

    public static readonly string ClearAsteroids_New_Complete = "panel_yunshi_shotcomplete";

    public static readonly string ClearAsteroids_New_Right = "panel_yunshi_shotright";

    public static readonly string ClearAsteroids_New_Wrong = "panel_yunshi_shotwrong";

    /// <summary>
    /// Down and Up are single keys, and Rise holds the base key panel_stonepower_01_powerrise.
    /// ChargeMagicStone_RisePart below extends that base with _1 to _13, so the base is a prefix of
    /// each part.
    /// </summary>
    public static readonly string ChargeMagicStone_Down = "panel_stonepower_01_down";

    public static readonly string ChargeMagicStone_Up = "panel_stonepower_01_up";

    public static readonly string ChargeMagicStone_Rise = "panel_stonepower_01_powerrise";

    /// <summary>
    /// RisePart holds thirteen keys at indices 0 to 12, with suffixes 1 to 13 that are not
    /// zero-padded. Index i gives suffix i plus one, so index 0 is powerrise_1, index 12 is
    /// powerrise_13, and index 13 throws IndexOutOfRangeException.
    /// </summary>
    public static readonly string[] ChargeMagicStone_RisePart =
    {
        "panel_stonepower_01_powerrise_1",
        "panel_stonepower_01_powerrise_2",
        "panel_stonepower_01_powerrise_3",
        "panel_stonepower_01_powerrise_4",
        "panel_stonepower_01_powerrise_5",
        "panel_stonepower_01_powerrise_6",
        "panel_stonepower_01_powerrise_7",
        "panel_stonepower_01_powerrise_8",
        "panel_stonepower_01_powerrise_9",
        "panel_stonepower_01_powerrise_10",
        "panel_stonepower_01_powerrise_11",
        "panel_stonepower_01_powerrise_12",
        "panel_stonepower_01_powerrise_13"
    };

    /// <summary>
    /// The DivertPower01_New keys use panel_zhuanyidianli_01_ followed by right or wrong. They are
    /// separate from DivertPower above and from the Divert_Power04 fields further down.
    /// </summary>
    public static readonly string DivertPower01_New_Right = "panel_zhuanyidianli_01_right";

    public static readonly string DivertPower01_New_Wrong = "panel_zhuanyidianli_01_wrong";

    /// <summary>
    /// The five CleanGarbage item keys use panel_cleanguandao_ with a short item word, while
    /// CleanGarbage_Open holds panel_CleanGarbage_Open on a different stem.
    /// </summary>
    public static readonly string CleanGarbage_Pizza = "panel_cleanguandao_pizza";

    public static readonly string CleanGarbage_Gloves = "panel_cleanguandao_shoutao";

    public static readonly string CleanGarbage_Can = "panel_cleanguandao_ylg";

    public static readonly string CleanGarbage_Bottle = "panel_cleanguandao_ylp";

    public static readonly string CleanGarbage_Tissue = "panel_cleanguandao_zt";

    public static readonly string CleanGarbage_Open = "panel_CleanGarbage_Open";

    /// <summary>
    /// InspectSample_New_Down and _Up hold the short keys panel_down and panel_up, which name no
    /// task, so any other field given one of those texts would share the key.
    /// </summary>
    public static readonly string InspectSample_New_Down = "panel_down";

    public static readonly string InspectSample_New_Up = "panel_up";

    public static readonly string InspectSample_New_BallShoot = "panel_ball_shoot";

    public static readonly string GameHoneycomb_OpenCan = "panel_GameHoneycomb_OpenCan";

    public static readonly string GameHoneycomb_DrawFail = "panel_GameHoneycomb_DrawFail";

    public static readonly string GameHoneycomb_DrawTarget01 = "panel_GameHoneycomb_DrawTarget01";

    public static readonly string GameHoneycomb_DrawTarget02 = "panel_GameHoneycomb_DrawTarget02";

    public static readonly string CalibratteDistributor2_Aim01 = "panel_CalibratteDistributor2_Aim01";

    public static readonly string CalibratteDistributor2_Aim02 = "panel_CalibratteDistributor2_Aim02";

    public static readonly string CalibratteDistributor2_Press = "panel_CalibratteDistributor2_Press";

    public static readonly string CalibratteDistributor_Rotate = "panel_CalibrateDistributor_Rotate";

    public static readonly string CleanO2Filter2_Drip_01 = "panel_CleanO2Filter2_Drip_01";

    public static readonly string CleanO2Filter2_Drip_02 = "panel_CleanO2Filter2_Drip_02";

    public static readonly string SimulateLand_Fail = "panel_SimulateLand_Fail";
    
    public static readonly string SimulateLand_Success = "panel_SimulateLand_Success";
    
    public static readonly string SimulateLand_Down = "panel_SimulateLand_down";
    
    public static readonly string FuelEngines03_Right = "panel_FuelEngines03_Right";
    
    public static readonly string FuelEngines03_False = "panel_FuelEngines03_False";
    
    public static readonly string InspectSample3_Place = "panel_InspectSample3_Place";
    
    public static readonly string InspectSample3_Rotate = "panel_InspectSample3_Rotate";
    
    public static readonly string InspectSample3_Open = "panel_InspectSample3_Open";
    
    public static readonly string InspectSample3_Close = "panel_InspectSample3_Close";
    
    public static readonly string Divert_Power04_Insert = "panel_Divert Power04_Insert";
    
    /// <summary>
    /// The three PlaceABC keys share panel_DivertPower04_PlaceABC_ and end in A, B or C, so that
    /// letter is the only difference between them.
    /// </summary>
    public static readonly string Divert_Power04_PlaceA = "panel_DivertPower04_PlaceABC_A";
    
    public static readonly string Divert_Power04_PlaceB = "panel_DivertPower04_PlaceABC_B";
    
    public static readonly string Divert_Power04_PlaceC = "panel_DivertPower04_PlaceABC_C";
    
    /// <summary>
    /// EngineFirepower_Adjust1 to Adjust4 hold keys padded to two digits, Adjust01 to Adjust04, so
    /// a key cannot be formed by appending the single digit from the field name.
    /// </summary>
    public static readonly string EngineFirepower_Adjust1 = "panel_EngineFirepower_Adjust01";
    
    public static readonly string EngineFirepower_Adjust2 = "panel_EngineFirepower_Adjust02";
    
    public static readonly string EngineFirepower_Adjust3 = "panel_EngineFirepower_Adjust03";
    
    public static readonly string EngineFirepower_Adjust4 = "panel_EngineFirepower_Adjust04";
    
    /// <summary>
    /// StartReactor3_Hit holds panel_StartReactor3_Success, so the field name and the last word of
    /// its key differ, while the keys of Start and Ray end in the words from their field names.
    /// </summary>
    public static readonly string StartReactor3_Start = "panel_StartReactor3_Start";
    
    public static readonly string StartReactor3_Hit = "panel_StartReactor3_Success";
    
    public static readonly string StartReactor3_Ray = "panel_StartReactor3_Ray";
    
    public static readonly string RunOutO2_Press = "panel_RunOutO2_Press";

    /// <summary>
    /// DownFiles_Start holds panel_DownloadData_Start, which is a different key from the
    /// panel_downdata held by Downdata above.
    /// </summary>
    public static readonly string DownFiles_Start = "panel_DownloadData_Start";
    
    // 首席模式
    
    public static readonly string ui_occPzz_select = "ui_occPzz_select";
    public static readonly string ui_occPzz_xz = "ui_occPzz_xz";
    
    
    //电梯音效
    public static readonly string elevator_up = "elevator_up";
    
    //电梯毁坏提示
    public static readonly string elevatordestruction_01 = "gameplay_elevatordestruction_01";

    public static readonly string elevatordestruction_02 = "gameplay_elevatordestruction_02";
    
    //船室音效
    public static readonly string startRoom_showBpUI_01 = "startRoom_showBpUI_01";

    //RivalUp 小游戏音效
    
    public static readonly string panel_sus_resetBreak_up = "panel_sus_resetBreak_up";
    
    public static readonly string panel_sus_resetBreak_down = "panel_sus_resetBreak_down";
    
    
    
    /// <summary>
    /// The task_ fields in this group are named exactly as their values, and each number is its own
    /// field. The number format varies: task_dispensewater01 joins the number directly, while
    /// task_clearurchins_01 puts an underscore before it, so each pattern has to be matched as
    /// written.
    /// </summary>
    public static readonly string task_reconnectPiping_01 = "task_reconnectPiping_01";
    public static readonly string task_clearurchins_01 = "task_clearurchins_01";
    public static readonly string task_clearurchins_02 = "task_clearurchins_02";
    
    public static readonly string task_dispensewater01 = "task_dispensewater01";
    public static readonly string task_dispensewater02 = "task_dispensewater02";
    public static readonly string task_dispensewater03 = "task_dispensewater03";
    
    public static readonly string task_ShootDepthCharges_01 = "task_ShootDepthCharges_01";
    public static readonly string task_ShootDepthCharges_02 = "task_ShootDepthCharges_02";
    public static readonly string task_ShootDepthCharges_03 = "task_ShootDepthCharges_03";
    
    /// <summary>
    /// task_sortScubaGear runs from 01 to 08 as eight fields rather than an array, so a caller that
    /// counts steps has to turn the count into a field itself.
    /// </summary>
    public static readonly string task_sortScubaGear_01 = "task_sortScubaGear_01";
    public static readonly string task_sortScubaGear_02 = "task_sortScubaGear_02";
    public static readonly string task_sortScubaGear_03 = "task_sortScubaGear_03";
    public static readonly string task_sortScubaGear_04 = "task_sortScubaGear_04";
    public static readonly string task_sortScubaGear_05 = "task_sortScubaGear_05";
    public static readonly string task_sortScubaGear_06 = "task_sortScubaGear_06";
    public static readonly string task_sortScubaGear_07 = "task_sortScubaGear_07";
    public static readonly string task_sortScubaGear_08 = "task_sortScubaGear_08";
    
    public static readonly string task_diagnoseElevators_01 = "task_diagnoseElevators_01";
    public static readonly string task_diagnoseElevators_02 = "task_diagnoseElevators_02";
    
    public static readonly string task_mopPuddles_01 = "task_mopPuddles_01";
    public static readonly string task_mopPuddles_02 = "task_mopPuddles_02";
    public static readonly string task_mopPuddles_03 = "task_mopPuddles_03";
    
    public static readonly string task_PlugLeaks_01 = "task_PlugLeaks_01";
    public static readonly string task_PlugLeaks_02 = "task_PlugLeaks_02";
    
    public static readonly string task_startsubmersible_01 = "task_startsubmersible_01";
    public static readonly string task_startsubmersible_02 = "task_startsubmersible_02";
    public static readonly string task_startsubmersible_03 = "task_startsubmersible_03";
    
    public static readonly string task_cycleReactor_01 = "task_cycleReactor_01";
    
    /// <summary>
    /// task_heartbeat holds twelve keys at indices 0 to 11. Index i gives the suffix i plus one
    /// padded to two digits, so index 0 ends in _01 and index 11, the last, ends in _12.
    /// </summary>
    public static readonly string[] task_heartbeat =
    {
        "task_heartbreak_01",
        "task_heartbreak_02",
        "task_heartbreak_03",
        "task_heartbreak_04",
        "task_heartbreak_05",
        "task_heartbreak_06",
        "task_heartbreak_07",
        "task_heartbreak_08",
        "task_heartbreak_09","task_heartbreak_10","task_heartbreak_11","task_heartbreak_12"
    };
    
    public static readonly string[] task_cleanglass = { "task_cleanglass_01", "task_cleanglass_02", "task_cleanglass_03" };
    
    public static readonly string task_specimen_put = "task_specimen_put";
    public static readonly string task_specimen_wrong = "task_specimen_wrong";
    public static readonly string task_specimen_glass = "task_specimen_glass";
    
    public static readonly string task_getbook_01 = "task_getbook_01";
    public static readonly string task_putbook_01 = "task_putbook_01";
    
    public static readonly string task_reseacherdate_01 = "task_reseacherdate_01";
    
    public static readonly string task_trackmantaray_01 = "task_trackmantaray_01";
    
    public static readonly string task_lunch_01 = "task_lunch_01";
    public static readonly string task_lunch_02 = "task_lunch_02";
    public static readonly string task_lunch_03 = "task_lunch_03";
    public static readonly string task_lunch_04 = "task_lunch_04";
    
    public static readonly string task_sabotagedoor_01 = "task_sabotagedoor_01";
    public static readonly string task_sabotagedoor_02 = "task_sabotagedoor_02";
    public static readonly string task_sabotagedoor_03 = "task_sabotagedoor_03";
    public static readonly string task_sabotagedoor_04 = "task_sabotagedoor_04";
    
    public static readonly string task_breakfast_01 = "task_breakfast_01";
    
    public static readonly string task_shark_01 = "task_shark_01";
    public static readonly string task_shark_02 = "task_shark_02";
    
    public static readonly string task_OxygenSabotage_01 = "task_OxygenSabotage_01";
    public static readonly string task_OxygenSabotage_02 = "task_OxygenSabotage_02";
    
    public static readonly string task_feedfish_01 = "task_feedfish_01";
    /// <summary>
    /// task_feedfish_food holds only the middle keys, task_feedfish_02 at index 0 to
    /// task_feedfish_04 at index 2. task_feedfish_01 and task_feedfish_05 are separate fields, so
    /// index i maps to suffix i plus two.
    /// </summary>
    public static readonly string[] task_feedfish_food = { "task_feedfish_02", "task_feedfish_03", "task_feedfish_04" };
    public static readonly string task_feedfish_05 = "task_feedfish_05";
    
    public static readonly string task_spookyMemory01 = "task_spookyMemory01";
    public static readonly string task_spookyMemory02 = "task_spookyMemory02";
    public static readonly string task_spookyMemory03 = "task_spookyMemory03";
    public static readonly string task_spookyMemory04 = "task_spookyMemory04";
    
    public static readonly string task_inflateSoccer01 = "task_infateSoccer01";
    public static readonly string task_inflateSoccer02 = "task_infateSoccer02";
    
    public static readonly string task_BuildRobot = "task_BuildRobot";
    
    /// <summary>
    /// task_piano1 to task_piano7 are seven fields with single-digit suffixes and no array, so a
    /// note number from 1 to 7 matches the field with the same number.
    /// </summary>
    public static readonly string task_piano1 = "task_piano1";
    public static readonly string task_piano2 = "task_piano2";
    public static readonly string task_piano3 = "task_piano3";
    public static readonly string task_piano4 = "task_piano4";
    public static readonly string task_piano5 = "task_piano5";
    public static readonly string task_piano6 = "task_piano6";
    public static readonly string task_piano7 = "task_piano7";

    public static readonly string task_guessright = "task_guessright";

    public static readonly string task_guesswrong = "task_guesswrong";

    public static readonly string task_clickstone = "task_clickstone";

    public static readonly string task_clickgold = "task_clickgold";

    public static readonly string task_showgold = "task_showgold";

    public static readonly string task_smallfire = "task_smallfire";

    public static readonly string task_bigfire = "task_bigfire";

    /// <summary>
    /// The take keys for red, green, purple, bucket, thin and square each have a matching place key
    /// below, twelve fields in all. The key for either step is task_take or task_place followed by
    /// the item word.
    /// </summary>
    public static readonly string task_takered = "task_takered";

    public static readonly string task_takegreen = "task_takegreen";

    public static readonly string task_takepurple = "task_takepurple";

    public static readonly string task_takebucket = "task_takebucket";

    public static readonly string task_takethin = "task_takethin";

    public static readonly string task_takesquare = "task_takesquare";

    public static readonly string task_placered = "task_placered";

    public static readonly string task_placegreen = "task_placegreen";

    public static readonly string task_placepurple = "task_placepurple";

    public static readonly string task_placebucket = "task_placebucket";

    public static readonly string task_placethin = "task_placethin";

    public static readonly string task_placesquare = "task_placesquare";

    public static readonly string task_waterplant = "task_waterplant";

    public static readonly string task_adjustframe = "task_adjustframe";
    
    public static readonly string task_trimleaf = "task_trimleaf";

    public static readonly string task_springwater = "task_springwater";

    public static readonly string task_collectwater = "task_collectwater";

    public static readonly string task_pollen = "task_pollen";

    public static readonly string task_potionsuccess = "task_potionsuccess";

    public static readonly string task_potionfail = "task_potionfail";

    public static readonly string task_pourpotion = "task_pourpotion";

    public static readonly string task_puzzle = "task_puzzle";

    public static readonly string task_clickstar = "task_clickstar";

    public static readonly string task_movelight = "task_movelight";
    
    public static readonly string task_closelid = "task_closelid";

    public static readonly string task_roastchicken = "task_roastchicken";

    public static readonly string task_placechicken = "task_placechicken";

    public static readonly string task_clickchicken = "task_clickchicken";

    public static readonly string task_chickenbg = "task_chickenbg";

    public static readonly string task_findchest = "task_findchest";

    public static readonly string task_insertcoin = "task_insertcoin";

    public static readonly string task_opengacha = "task_opengacha";

    public static readonly string task_getcoin = "task_getcoin";

    public static readonly string task_knobrotate = "task_knobrotate";

    public static readonly string task_gachadown = "task_gachadown";

    public static readonly string task_getgacha = "task_getgacha";

    public static readonly string task_glow = "task_glow";

    public static readonly string task_clean = "task_clean";

    public static readonly string task_cleansuccess = "task_cleansuccess";

    public static readonly string task_sizzling = "task_sizzling";

    public static readonly string task_magicsymbol_move = "task_magicsymbol_move";

    /// <summary>
    /// The task_di_ fields hold keys without the di_ part, so task_di_shoottarget holds
    /// task_shoottarget. A search for task_di_ finds these fields but not the keys.
    /// </summary>
    public static readonly string task_di_shoottarget = "task_shoottarget";
    public static readonly string task_di_shootwall = "task_shootwall";
    public static readonly string task_di_boxing = "task_boxing";
    public static readonly string task_di_luozi = "task_luozi";
    public static readonly string task_di_wuzi = "task_wuzi";
    public static readonly string task_di_hejiu = "task_hejiu";
    public static readonly string task_di_fangbeizi = "task_fangbeizi";
    public static readonly string task_di_dage = "task_dage";
    public static readonly string task_di_zuijiu = "task_zuijiu";
    public static readonly string task_di_qulongxue = "task_qulongxue";
    public static readonly string task_di_cunlongxue = "task_cunlongxue";
    public static readonly string task_di_fangcuotishi = "task_fangcuotishi";
    public static readonly string task_di_naqitonglu = "task_naqitonglu";
    public static readonly string task_di_fangxiatonglu = "task_fangxiatonglu";
    public static readonly string task_di_dalao = "task_dalao";


    /// <summary>
    /// The task_waterhl_ field names are lower case, but their keys start with task_Waterhl_ and a
    /// capital W, so here the fields do not equal their values.
    /// </summary>
    public static readonly string task_waterhl_click = "task_Waterhl_click";
    public static readonly string task_waterhl_grow = "task_Waterhl_grow";
    public static readonly string task_waterhl_steploop = "task_Waterhl_steploop";
    public static readonly string task_waterhl_water = "task_Waterhl_water";
    public static readonly string task_Save_break = "task_Save_break";
    public static readonly string task_Save_chop = "task_Save_chop";
    public static readonly string task_Save_click = "task_Save_click";
    public static readonly string task_Save_fireloop = "task_Save_fireloop";
    public static readonly string task_Save_water = "task_Save_water";
    public static readonly string task_Save_yeyeloop = "task_Save_yeyeloop";
    public static readonly string task_Save_axeclick = "task_Save_axeclick";
    public static readonly string laboratory_levelUp1 = "sound_Laboratory_Up_1";
    public static readonly string laboratory_levelUp2 = "sound_Laboratory_Up_2";
    public static readonly string task_Stone_helploop = "task_Stone_helploop";
    public static readonly string task_Stone_sawloop = "task_Stone_sawloop";
    public static readonly string task_Stone_fall = "task_Stone_fall";
    public static readonly string task_tukebottle = "task_tukebottle";
    public static readonly string task_tukedrink = "task_tukedrink";
    public static readonly string task_tukeride = "task_tukeride";
    public static readonly string task_tukeblow = "task_tukeblow";
    public static readonly string task_protectshark_Bee = "task_protectshark_Bee";
    public static readonly string task_protectshark_Hit = "task_protectshark_Hit";
    public static readonly string task_protectshark_Lose = "task_protectshark_Lose";
    public static readonly string task_protectshark_Music = "task_protectshark_Music";
    public static readonly string task_protectshark_Win = "task_protectshark_Win";
    public static readonly string task_protectshark_PaintFinish = "task_protectshark_PaintFinish";
    
    /// <summary>
    /// The eating keys split into six dish keys and four take keys. task_eating_takebaozi and
    /// task_eating_baozi differ only by the take word, so they are different keys.
    /// </summary>
    public static readonly string task_eating_baozi = "task_eating_baozi";
    
    public static readonly string task_eating_doufu = "task_eating_doufu";
    
    public static readonly string task_eating_noodle = "task_eating_noodle";
    
    public static readonly string task_eating_firebing = "task_eating_firebing";
    
    public static readonly string task_eating_lionhead = "task_eating_lionhead";
    
    public static readonly string task_eating_cherry = "task_eating_cherry";
    
    public static readonly string task_eating_takeplate = "task_eating_takeplate";
    
    public static readonly string task_eating_takebaozi = "task_eating_takebaozi";
    
    public static readonly string task_eating_takebing = "task_eating_takebing";
    
    public static readonly string task_eating_takelionhead = "task_eating_takelionhead";

    public static readonly string task_ticket_old = "task_ticket_old";
    
    public static readonly string task_savemoney_normal = "task_savemoney_normal";
    
    public static readonly string task_savemoney_final = "task_savemoney_final";
    
    public static readonly string task_copy_loop = "task_copy_loop";
    
    public static readonly string task_cleanvegetable_01 = "task_cleanvegetable_01";

    /// <summary>
    /// The timetown keys below use several sub-stems, including turnegg, repairhouse,
    /// repairhousefuture and brave. task_timetown_repairhouse_ with its underscore matches only the
    /// first repair set, while task_timetown_repairhouse without one is a prefix of both sets.
    /// </summary>
    public static readonly string task_timetownele = "task_timetownele";

    public static readonly string task_timetown_turnegg_coin = "task_timetown_turnegg_coin";

    public static readonly string task_timetown_turnegg_xuan = "task_timetown_turnegg_xuan";

    public static readonly string task_timetown_turnegg_point = "task_timetown_turnegg_point";

    public static readonly string task_timetown_turnegg_get = "task_timetown_turnegg_get";

    public static readonly string task_buyfuture_wrong = "task_buyfuture_wrong";

    public static readonly string task_buyfuture_right = "task_buyfuture_right";

    public static readonly string task_buyfuture_sao = "task_buyfuture_sao";

    public static readonly string task_findshark_wrong = "task_findshark_wrong";

    public static readonly string task_findshark_right = "task_findshark_right";

    public static readonly string task_findshark_si = "task_findshark_si";

    public static readonly string task_submitmifang_01 = "task_submitmifang_01";

    public static readonly string task_timetown_repairhouse_poulmilk = "task_timetown_repairhouse_poulmilk";

    public static readonly string task_timetown_repairhouse_fire = "task_timetown_repairhouse_fire";

    public static readonly string task_timetown_repairhouse_usewood = "task_timetown_repairhouse_usewood";

    public static readonly string task_timetown_repairhouse_useblanket = "task_timetown_repairhouse_useblanket";

    public static readonly string task_timetown_repairhouse_fireloop = "task_timetown_repairhouse_fireloop";

    public static readonly string task_timetown_repairhouse_takewood = "task_timetown_repairhouse_takewood";

    public static readonly string task_timetown_repairhouse_takemuban = "task_timetown_repairhouse_takemuban";

    public static readonly string task_timetown_repairhouse_takemilk = "task_timetown_repairhouse_takemilk";

    public static readonly string task_timetown_repairhouse_takesao = "task_timetown_repairhouse_takesao";

    public static readonly string task_timetown_repairhouse_takeblanket = "task_timetown_repairhouse_takeblanket";

    public static readonly string task_timetown_repairhouse_sao = "task_timetown_repairhouse_sao";

    public static readonly string task_timetown_turnegg_icon = "task_timetown_turnegg_icon";

    public static readonly string task_timetown_turnegg_eggdown = "task_timetown_turnegg_eggdown";

    public static readonly string task_timetown_repairhousefuture_sao = "task_timetown_repairhousefuture_sao";

    public static readonly string task_timetown_repairhousefuture_useele = "task_timetown_repairhousefuture_useele";

    public static readonly string task_timetown_repairhousefuture_usewood = "task_timetown_repairhousefuture_usewood";

    public static readonly string task_timetown_repairhousefuture_useblaket = "task_timetown_repairhousefuture_useblaket";

    public static readonly string task_timetown_repairhousefuture_takewood = "task_timetown_repairhousefuture_takewood";

    public static readonly string task_timetown_repairhousefuture_takeele = "task_timetown_repairhousefuture_takeele";

    public static readonly string task_timetown_repairhousefuture_takefireguo = "task_timetown_repairhousefuture_takefireguo";

    public static readonly string task_timetown_repairhousefuture_takesao = "task_timetown_repairhousefuture_takesao";

    public static readonly string task_timetown_repairhousefuture_takeblanket = "task_timetown_repairhousefuture_takeblanket";

    public static readonly string task_timetown_repairhousefuture_usefireguo = "task_timetown_repairhousefuture_usefireguo";

    public static readonly string task_timetown_choose_com = "task_timetown_choose_com";

    /// <summary>
    /// The envi pair has one key for past and one for future: task_timetown_repairhousepast_envi
    /// and task_timetown_repairhousefuture_envi. No other key in the class contains
    /// repairhousepast.
    /// </summary>
    public static readonly string task_timetown_repairhousepast_envi = "task_timetown_repairhousepast_envi";


    public static readonly string task_timetown_repairhousefuture_envi = "task_timetown_repairhousefuture_envi";

    public static readonly string task_timetown_ticketfuture = "task_timetown_ticketfuture";

    public static readonly string task_timetown_mifang = "task_timetown_mifang";

    public static readonly string task_timetown_kanjia = "task_timetown_kanjia";

    /// <summary>
    /// task_timetown_brave is the stem of three longer keys ending in _vic, _defeat and _shoot, and
    /// only equality keeps the four apart.
    /// </summary>
    public static readonly string task_timetown_brave = "task_timetown_brave";

    public static readonly string task_timetown_brave_vic = "task_timetown_brave_vic";

    public static readonly string task_timetown_brave_defeat = "task_timetown_brave_defeat";

    public static readonly string task_timetown_brave_shoot = "task_timetown_brave_shoot";

    public static readonly string task_timetown_stopcar = "task_timetown_stopcar";

	/// <summary>
	/// Victory_Jingle and Lose_Jingle hold victory_jingle and lose_jingle, which are separate from
	/// the victory_impostor and victory_crew keys above.
	/// </summary>
	public static readonly string Victory_Jingle	            = "victory_jingle";

	public static readonly string Lose_Jingle	            = "lose_jingle";

	/// <summary>
	/// The votescreen keys split lock-in into _player and _others, two distinct keys that share
	/// votescreen_lockin_, next to cancel and avote.
	/// </summary>
	public static readonly string Votescreen_Cancel	            = "votescreen_cancel";

	public static readonly string Votescreen_Lockin_Player	            = "votescreen_lockin_player";

	public static readonly string Votescreen_Lockin_Others	            = "votescreen_lockin_others";

	public static readonly string Votescreen_Avote	            = "votescreen_avote";

	public static readonly string Vote_Timer                    = "vote_timer";

	public static readonly string Alarm_sabotage                = "ui_tips_emergency";

	/// <summary>
	/// Pl_Disappear and Pl_Appear, a few fields below, hold ui_fx_pl_disappear and ui_fx_pl_appear.
	/// They share the ui_fx_ prefix with the ui_fx_message keys, but the pl_ part keeps them
	/// distinct.
	/// </summary>
	public static readonly string Pl_Disappear                  = "ui_fx_pl_disappear";

    public static readonly string Coin_Fly                  = "coin_fly";

    public static readonly string Coin_Pick                  = "coin_pick";

    public static readonly string Voice_Level_Gain                  = "Voice_Level_Gain";

    public static readonly string Voice_Level_Box                  = "Voice_Level_Box";

    public static readonly string Pl_Appear                  = "ui_fx_pl_appear";

    public static readonly string Warning_bell                  = "warning_bell";

    public static readonly string Bgm_Season_S1                 = "bgm_season_s1";

    public static readonly string Rank_Title                    = "ui_rank_title";

    public static readonly string UI_Skill_CDCompleted          = "ui_kill_cdcompleted";

    public static readonly string Doctor_Rescue          = "Doctor_Rescue";

    public static readonly string Spy_SamplingSuccess          = "Spy_SamplingSuccess";

    public static readonly string Spy_Transfiguration          = "Spy_Transfiguration";

    public static readonly string Card_Id_Come                  = "card_id_come";
    public static readonly string Card_Id_Turn                  = "card_id_turn";
    public static readonly string Card_Id_AllTurn                  = "card_id_allturn";

    public static readonly string IdCard_random                 = "idcard_random";
    public static readonly string IdCard_show                   = "idcard_show";

    /// <summary>
    /// equip_card and EquipOccCard below hold the same key, equip_card, so two differently named
    /// fields resolve to one string.
    /// </summary>
    public static readonly string equip_card                   = "equip_card";

    public static readonly string OutVent             = "jump_pipe";

    public static readonly string Occupation_yyj_pick = "occupation_yyj_pick";

    public static readonly string Occupation_yyj_choose = "occupation_yyj_choose";

    public static readonly string Occupation_syr_buzhi = "occupation_syr_buzhi";

    public static readonly string BoxTimeOver = "timeover_BX";

    public static readonly string EquipOccCard = "equip_card";

    public static readonly string LotteryMove = "new_chose_get";

    public static readonly string LotteryEnd = "new_chose_move";

    public static readonly string Qualifying_ToClassics = "Qualifying_toClassics";

    public static readonly string Qualifying_ToGod = "Qualifying_toGod";

    public static string occupation_gxn_start = "occupation_gxn_start";


    /// <summary>
    /// The answer fields hold question_right and question_wrong. Their names and values share no
    /// word, so a search finds only the side it names.
    /// </summary>
    public static readonly string Answwer_Right                  = "question_right";
    public static readonly string Answwer_Fault                  = "question_wrong";

    public static readonly string Passport_Level_Complete        = "passport_level_complete";

    public static readonly string Passport_Get                   = "passport_get";


    public static readonly string Shake_Search                  = "UI_Shake_1";
    public static readonly string Shake_Result                  = "UI_Shake_2";
    public static readonly string Radar_GetPerson               = "UI_Rader_1";
    public static readonly string Enter_Team                    = "voice_join";

    //sm
    public static readonly string ui_sm_missioncomplete         = "ui_sm_missioncomplete";
    public static readonly string ui_sm_energyfly         = "ui_sm_energyfly";
    public static readonly string ui_sm_skillflash         = "ui_sm_skillflash";
    //allgods
    public static readonly string ui_allgods_choose         = "ui_allgods_choose";
    //item
    public static readonly string item_energy_up         = "item_energy_up";

    public static readonly string sound_claim_BP         = "sound_claim_BP";

    //UI
    public static readonly string UI_Match_01                   = "ui_match_01";
    public static readonly string UI_Match_02                   = "ui_match_02";

    public static readonly string UI_Slider_01                  = "ui_slider_01";

    public static readonly string Cup_Door_Open                  = "cup_door_open";

    public static readonly string Sound_Sharemoney                  = "sound_sharemoney";

    public static readonly string Sound_Redclick                  = "sound_redclick";

    public static readonly string Shark_pop1                  = "Shark_pop1";

    public static readonly string Shark_pop2                  = "Shark_pop2";

    /// <summary>
    /// squidgameglassbroken holds four keys at indices 0 to 3, squid_glass_01 to squid_glass_04, so
    /// index i gives the suffix i plus one padded to two digits.
    /// </summary>
    public static readonly string[] squidgameglassbroken      = { "squid_glass_01", "squid_glass_02", "squid_glass_03", "squid_glass_04" };
    
    /// <summary>
    /// Sound_BPLevelup holds the same key as UI_BP_Levelup, and Sound_BPMainBack the same as
    /// Bgm_BuyBP below. Sound_BPUnlock holds voice_OpenBP, which no other field repeats.
    /// </summary>
    public static readonly string Sound_BPLevelup                   = "ui_BP_levelup";
    public static readonly string Sound_BPUnlock                   = "voice_OpenBP";
    public static readonly string Sound_BPMainBack                   = "bgm_BuyBP";

    public static readonly string Game_Tinygame                  = "sound_game_tinygame";
    public static readonly string Game_Achieve                   = "sound_game_achieve";
    public static readonly string Game_Levelup                   = "sound_game_levelup";
    public static readonly string Game_Star                  = "sound_game_star";

    public static readonly string Sound_itemswitch              = "sound_itemswitch";
    public static readonly string Bgm_BuyBP              = "bgm_BuyBP";

    /// <summary>
    /// Award_Tips holds sound_itemswitch, the value of Sound_itemswitch a few fields above, so the
    /// two fields name one key.
    /// </summary>
    public static readonly string Award_Tips                  = "sound_itemswitch";

    public static readonly string Task_Tips                  = "sound_taskside";

    public static readonly string Task_TipsComplete                  = "sound_taskgreenlog";

    /// <summary>
    /// The UI_Gameover_ keys equal their field names. UI_Gameover_levelup is a different key from
    /// ui_BP_levelup, the value of UI_BP_Levelup.
    /// </summary>
    public static readonly string UI_Gameover_b                  = "UI_Gameover_b";

    public static readonly string UI_Gameover_normal             = "UI_Gameover_normal";

    public static readonly string UI_Gameover_bellero                = "UI_Gameover_bellero";

    public static readonly string UI_Gameover_expup              = "UI_Gameover_expup";

    public static readonly string UI_Gameover_levelup            = "UI_Gameover_levelup";

    public static readonly string UI_Gameover_pingji             = "UI_Gameover_pingji";

    //道具寻人



    public static readonly string ui_prophunt_chosecard = "ui_prophunt_chosecard";

    public static readonly string ui_prophunt_clock = "ui_prophunt_clock";

    public static readonly string ui_prophunt_confirmcard = "ui_prophunt_confirmcard";

    public static readonly string ui_prophunt_hengtiao = "ui_prophunt_hengtiao";

    public static readonly string ui_prophunt_jiesuan = "ui_prophunt_jiesuan";

    public static readonly string ui_prophunt_tosscoin = "ui_prophunt_tosscoin";

    public static readonly string Hide_Beartbeat = "hide_heartbeat";

    /// <summary>
    /// Prophunt_Propsound holds three keys at indices 0 to 2, ui_prophunt_propsound01 to 03, each
    /// ending in the index plus one written as two digits.
    /// </summary>
    public static readonly string[] Prophunt_Propsound = { "ui_prophunt_propsound01", "ui_prophunt_propsound02", "ui_prophunt_propsound03" };

    public static readonly string ui_prophunt_fapai = "ui_prophunt_fapai";

    public static readonly string ui_prophunt_win = "ui_prophunt_win";

    public static readonly string ui_prophunt_lose = "ui_prophunt_lose";

    public static readonly string ui_prophunt_gamebegin = "ui_prophunt_gamebegin";

    public static readonly string ui_specialmission_fapai = "ui_specialmission_fapai";


    //鸿运当头新声音



    public static readonly string sound_royale_boxcartoon = "sound_royale_boxcartoon";

    /// <summary>
    /// Most royale keys use sound_royale_, but sound_bg_luckroyale and sound_luck_remove follow
    /// other stems, and ui_reward_01 repeats the value of UI_Reward_01 near the top.
    /// </summary>
    public static readonly string sound_royale_chose = "sound_royale_chose";

    public static readonly string sound_royale_good = "sound_royale_good";

    public static readonly string sound_royale_item_show = "sound_royale_item_show";

    public static readonly string sound_royale_luckup = "sound_royale_luckup";

    public static readonly string sound_royale_turn = "sound_royale_turn";

    public static readonly string sound_bg_luckroyale = "sound_bg_luckroyale";

    public static readonly string sound_luck_remove = "sound_luck_remove";

    public static readonly string ui_reward_01 = "ui_reward_01";

    public static readonly string sound_draw_token_01 = "sound_draw_token_01";

    //最高赛特供声音
    public static readonly string sound_royale_superspecial_chose = "sound_royale_superspecial_chose";

    /// <summary>
    /// The super keys come as special and normal pairs for chose and turn, four keys sharing
    /// sound_royale_super. The plain sound_royale_chose and sound_royale_turn above are different
    /// strings and not prefixes of these.
    /// </summary>
    public static readonly string sound_royale_supernormal_chose = "sound_royale_supernormal_chose";

    public static readonly string sound_royale_superspecial_turn = "sound_royale_superspecial_turn";

    public static readonly string sound_royale_supernormal_turn = "sound_royale_supernormal_turn";

    public static readonly string task_partyMusic04 = "task_partyMusic04";

    public static readonly string task_partyMusic05 = "task_partyMusic05";

    public static readonly string task_shootSoccer01 = "task_shootSoccer01";

    public static readonly string task_shootSoccer02 = "task_shootSoccer02";

    public static readonly string task_shootSoccer03 = "task_shootSoccer03";

    public static readonly string task_shootPlayer01 = "task_shootPlayer01";

    public static readonly string task_shootPlayer02 = "task_shootPlayer02";

    public static readonly string task_TreasureChest01 = "task_TreasureChest01";

    public static readonly string task_TreasureChest02 = "task_TreasureChest02";

    public static readonly string task_TreasureChest_Key = "task_TreasureChest_Key";

    public static readonly string task_TreasureChest_Complete = "task_TreasureChest_Complete";

    public static readonly string SoundNewReport = "ui_pop_01";

    /// <summary>
    /// The Newbie_BodyType field names have a capital T, while their keys write Newbie_Bodytype_
    /// with a lower-case t, so field name and value differ by that letter under ordinal comparison.
    /// </summary>
    public static readonly string Newbie_BodyType_au = "Newbie_Bodytype_au";

    public static readonly string Newbie_BodyType_fat = "Newbie_Bodytype_fat";

    public static readonly string Newbie_BodyType_normal = "Newbie_Bodytype_normal";

    public static readonly string Newbie_BodyType_thin = "Newbie_Bodytype_thin";

    public static readonly string Newbie_Robotline_1 = "Newbie_Robotline_1";

    public static readonly string Newbie_Robotline_2 = "Newbie_Robotline_2";

    public static readonly string Newbie_Robotline_3 = "Newbie_Robotline_3";

    public static readonly string sound_comeback_bgm = "sound_comeback_bgm";

    public static readonly string sound_comeback_box = "sound_comeback_box";



    /// <summary>
    /// SniperShootSound_1 and _2 hold OCC_Sniper_Speak_04_Chinese and occupation_sniper_gun. The
    /// first uses an upper-case OCC_ prefix, so a case-sensitive prefix match on occupation_ does
    /// not find it.
    /// </summary>
    public static readonly string SniperShootSound_1 = "OCC_Sniper_Speak_04_Chinese";

    public static readonly string SniperShootSound_2 = "occupation_sniper_gun";

    public static readonly string Item_inkFish_towall = "item_inkfish_towall";

    public static readonly string Item_banana_toground = "item_banana_toground";

    /// <summary>
    /// The mc_ keys equal their field names. mc_vine_jumpup and mc_vine_jumpdown share
    /// mc_vine_jump, while mc_vineslide has no underscore after vine and so does not share the
    /// mc_vine_ prefix.
    /// </summary>
    public static readonly string mc_portal_in = "mc_portal_in";

    public static readonly string mc_portal_out = "mc_portal_out";

    public static readonly string mc_lightning = "mc_lightning";

    public static readonly string mc_vineslide = "mc_vineslide";

    public static readonly string mc_vine_jumpup = "mc_vine_jumpup";

    public static readonly string mc_vine_jumpdown = "mc_vine_jumpdown";

    public static readonly string mc_soil = "mc_soil";

    public static readonly string BattleRoyale_Entry = "BattleRoyale_Entry";

    public static readonly string BattleRoyale_End = "BattleRoyale_End";

    /// <summary>
    /// MonsterFootStep holds eight keys at indices 0 to 7 with three-digit suffixes 001 to 008, so
    /// index 7 gives gsfootstep_008 and index 8 throws IndexOutOfRangeException. A caller bounded
    /// by Length stays in range if steps are added.
    /// </summary>
    public static readonly string[] MonsterFootStep = { "gsfootstep_001", "gsfootstep_002", "gsfootstep_003", "gsfootstep_004", "gsfootstep_005", "gsfootstep_006", "gsfootstep_007", "gsfootstep_008" };
}
