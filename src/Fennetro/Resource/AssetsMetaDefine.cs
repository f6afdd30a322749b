namespace Fennetro.Resource
{
    public static class AssetsMetaDefine
    {
        /// <summary>
        /// Load levels of a bundle: 1 needed at install, 2 needed to start, 3 normal.
        /// </summary>
        public enum LoadOrder
        {
            Setup = 1,
            Normal = 3,
        }
    }
}
