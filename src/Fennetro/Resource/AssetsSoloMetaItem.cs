using System;

namespace Fennetro.Resource
{
    /// <summary>
    /// One file of the solo meta config (language packs).
    /// </summary>
    [Serializable]
    public class AssetsSoloMetaItem
    {
        public string fileName;
        public string md5;

        public string SandboxURL => AssetDomain.Sandbox(fileName);

        public string SandboxTempURL => AssetDomain.SandboxTemp(fileName);
    }
}
