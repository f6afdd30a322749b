using System;
using System.Collections.Generic;

namespace Fennetro.Resource
{
    /// <summary>
    /// The solo meta config, a JSON file: {"files":[{"fileName":..,"md5":..}]}.
    /// </summary>
    [Serializable]
    public class AssetsSoloMetaConfig
    {
        public List<AssetsSoloMetaItem> files = new List<AssetsSoloMetaItem>();
    }
}
