/// <summary>
/// 排序类别
/// </summary>
public enum BagPageSortType{
	/// <summary>
	/// 按稀有度排序
	/// </summary>
	Rarity,
	/// <summary>
	/// 按获取时间排序
	/// </summary>
	GetTime,
	/// <summary>
	/// 按SP、SSP值排序
	/// </summary>
	Value,
}
