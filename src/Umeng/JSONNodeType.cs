/*
 * JSON node kinds; Array is 1, so the following members take 2 to 7.
 */
namespace Umeng
{
	public enum JSONNodeType
	{
		Array = 1,
		Object,
		String,
		Number,
		NullValue,
		Boolean,
		None
	}
}
