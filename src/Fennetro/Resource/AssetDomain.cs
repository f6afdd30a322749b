/*
 * Builds asset locations from three bases: the live sandbox under persistentDataPath/bundles, its
 * staging copy under bundles_temp, and one download URL per CDN root. The MD5 variants first pass
 * file and md5 through AssetsHelperInit.CombineAssetMd5Path, so a sandbox path and its web URLs
 * share the same relative part.
 */
using UnityEngine;

namespace Fennetro.Resource
{
    /// <summary>
    /// Where assets live: the sandbox, its staging copy and the CDN.
    /// </summary>
    public static class AssetDomain
    {
        public const string VerConfigName = "ver.json";

        //CDN 根地址，每个根一条下载地址；默认没有
        public static string[] CdnRoots = new string[0];

        public static string Sandbox(string path)
        {
            // Plain concatenation: Sandbox("a/b.ab") gives persistentDataPath + "/bundles/a/b.ab",
            // and an empty path gives the bundles folder with a trailing slash.
            return Application.persistentDataPath + "/bundles/" + path;
        }

        public static string SandboxTemp(string path)
        {
            return Application.persistentDataPath + "/bundles_temp/" + path;
        }

        public static string SandboxWithMD5(string file, string md5)
        {
            return Sandbox(AssetsHelperInit.CombineAssetMd5Path(file, md5));
        }

        public static string SandboxTempWithMD5(string file, string md5)
        {
            return SandboxTemp(AssetsHelperInit.CombineAssetMd5Path(file, md5));
        }

        /// <summary>
        /// One URL per CDN root: root/platform/path.
        /// </summary>
        public static string[] Web(string path)
        {
            // A null CdnRoots yields an empty array instead of throwing.
            string[] roots = CdnRoots ?? new string[0];
            string[] urls = new string[roots.Length];
            for (int i = 0; i < roots.Length; i++)
            {
                urls[i] = roots[i] + "/" + PlatformToolStart.PlatformString + "/" + path;
            }
            return urls;
        }
    }
}
