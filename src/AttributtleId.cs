/// <summary>
/// Attribute ids stored as uint, with explicit values from 1 to 4.
/// </summary>
public enum AttributtleId : uint {
		TransformType = 1,
		LoverId = 2,
		BeCupId = 3,
		OnFakeDie = 4,
}
