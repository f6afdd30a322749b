namespace SevenZip
{
    /// <summary>
    /// Ids of the coder properties given to ISetCoderProperties.
    /// </summary>
    public enum CoderPropID
    {
    }
}
