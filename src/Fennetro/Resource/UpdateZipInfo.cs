using System;

namespace Fennetro.Resource
{
    /// <summary>
    /// A zip package of the scheduled update, downloaded to staging and unpacked there.
    /// </summary>
    [Serializable]
    public class UpdateZipInfo
    {
        public int size;
        public string md5;
        public string file;
        public int load;

        public AssetsRouteInfo GetAssetsRouteInfo()
        {
            return new AssetsRouteInfo
            {
                size = size,
                md5 = md5,
                webUrl = AssetDomain.Web(file),
                sandboxPath = AssetDomain.SandboxTemp(file),
                load = load,
                isZip = true,
            };
        }
    }
}
