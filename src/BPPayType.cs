/// <summary>
/// Pay tiers numbered implicitly from zero, Free 0 through SPUpgrade 3.
/// </summary>
public enum BPPayType{
	Free,
	SP,
	SPP,
	SPUpgrade
}
