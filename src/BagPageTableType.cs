/// <summary>
/// Bag page tables with explicit values; 4 and 8 are skipped.
/// </summary>
public enum BagPageTableType
{
	None = 0,
	Cloth = 1,
	Kill = 2,
	Interact = 3,
	SpaceCard = 5,
	LoadingImg = 6,
	Goods = 7,
	MeetingBg = 9,
}
