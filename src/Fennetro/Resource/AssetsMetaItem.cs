/*
 * Fields of one bundle entry; SandboxURL and WebURL build on the same md5-combined relative path
 * of file.
 */
namespace Fennetro.Resource
{
    /// <summary>
    /// One bundle of the data meta config.
    /// </summary>
    public class AssetsMetaItem
    {
        public int load;
        public int size;
        public string file;
        public string bundleName;
        public string md5;
        public string[] res;
        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        public string[] dependencies = new string[0];

        //沙盒里带md5的路径
        public string SandboxURL => AssetDomain.SandboxWithMD5(file, md5);

        public string[] WebURL => AssetDomain.Web(AssetsHelperInit.CombineAssetMd5Path(file, md5));
    }
}
