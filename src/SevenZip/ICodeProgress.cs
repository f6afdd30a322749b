namespace SevenZip
{
	using System.IO;

	#region ID类
	/// <summary>
	/// 进度更新回调函数接口
	/// </summary>
  public interface ICodeProgress
	{
        void SetProgress(long inSize, long outSize);

	    void SetProgressPercent(long fileSize,long processSize);
	}

    public interface ISetDecoderProperties // IUnknown
    {
        void SetDecoderProperties(byte[] properties);
    }

    /// <summary>
	/// Provides functionality to set the coder properties.
	/// </summary>
    public interface ISetCoderProperties
    {
        /// <summary>
        /// Sets the coder properties.
        /// </summary>
        /// <param name="propIDs">
        /// An array contains the members of <see cref="CoderPropID"/>.
        /// </param>
        /// <param name="properties">
        /// An array contains the corresponding value of each property specified in 
        /// <paramref name="propIDs"/>.
        /// </param>
        void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
    }

    /// <summary>
	/// Provides functionality to write the properties for coder in LZMA stream.
	/// </summary>
    public interface IWriteCoderProperties
    {
        /// <summary>
        /// Write the properties for coder in LZMA stream.
        /// </summary>
        /// <param name="outStream">LZMA compressed stream.</param>
        void WriteCoderProperties(Stream outStream);
    }
	#endregion
}
