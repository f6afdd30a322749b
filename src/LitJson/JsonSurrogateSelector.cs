using System.Reflection.Emit;

namespace LitJson
{
#if !UNITY_EDITOR
	public delegate IJsonWrapper WrapperFactory ();
#endif	
}
