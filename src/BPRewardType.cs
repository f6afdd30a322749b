/// <summary>
/// Reward kinds numbered from zero: BPUnlock 0, BPLevel 1, BPMission 2.
/// </summary>
public enum BPRewardType{
	BPUnlock,
	BPLevel,
	BPMission
}
