/// <summary>
/// 掌握之路数据变化类型
/// </summary>
public enum BpInfoChangeType{
	/// <summary>
	/// 初始化
	/// </summary>
	Init,
	/// <summary>
	/// 进入主界面
	/// </summary>
	EnterMainScreen,
	/// <summary>
	/// 解锁掌握之路
	/// </summary>
	UnlockBP,
	/// <summary>
	/// 掌握之路通行证等级变化
	/// </summary>
	UnlockBPWithLv25,
	/// <summary>
	/// 购买奖励
	/// </summary>
	BuyBPLv,
	/// <summary>
	/// 总活动刷新
	/// </summary>
	BPMainRefresh,
	/// <summary>
	/// SP至SSP晋阶
	/// </summary>
	SPUpgrade,
}
