/*
 * Declares four file formats numbered 0 to 3: CSV, JSON, TSV and TXT.
 */
namespace SSS.UnityFileDebug
{
	public enum FileType
    {
		CSV =0,
		JSON = 1,
		TSV =2,
		TXT= 3
    }
}
