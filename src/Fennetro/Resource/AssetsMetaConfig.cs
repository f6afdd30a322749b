/*
 * Holds the bundle list of a data meta config and three views derived from it: the hotfix items, a
 * bundle-name map and a map keyed by the md5-combined relative path. Each getter and lookup calls
 * BuildLookups first. BuildLookups builds the views lazily and rebuilds them when files is another
 * list object or has another count. Readers can therefore fill or replace files without an extra
 * step.
 */
using System;
using System.Collections.Generic;

namespace Fennetro.Resource
{
    /// <summary>
    /// The data meta config: its bundles, with lookups built from the list as it was read.
    /// </summary>
    public class AssetsMetaConfig
    {
        public List<AssetsMetaItem> files = new List<AssetsMetaItem>();

        private List<AssetsMetaItem> m_HotfixFiles;
        private Dictionary<string, AssetsMetaItem> m_BundleNameDic;
        private Dictionary<string, AssetsMetaItem> m_Md5PathDic;
        private List<AssetsMetaItem> m_BuiltFrom;
        /// <summary>
        /// Count of files at the last build; -1 when files was null then.
        /// </summary>
        private int m_BuiltCount = -1;

        //hotfix/ 下的文件
        public List<AssetsMetaItem> hotfixfiles
        {
            get
            {
                BuildLookups();
                return m_HotfixFiles;
            }
        }

        public Dictionary<string, AssetsMetaItem> bundleNameDic
        {
            get
            {
                BuildLookups();
                return m_BundleNameDic;
            }
        }

        /// <summary>
        /// The item whose SandboxURL is path, else null.
        /// </summary>
        public AssetsMetaItem GetItemWithMD5(string path)
        {
            BuildLookups();
            string root = AssetDomain.Sandbox("");
            // Only paths under the live bundles folder match, so a staging path or null returns
            // null. Example: Sandbox("") + key, where key is CombineAssetMd5Path(file, md5) of an
            // item, strips back to key and finds that item.
            if (path == null || !path.StartsWith(root, StringComparison.Ordinal))
            {
                return null;
            }
            m_Md5PathDic.TryGetValue(path.Substring(root.Length), out AssetsMetaItem item);
            return item;
        }

        public AssetsMetaItem GetItemByBundleName(string bundleName)
        {
            // Dictionary lookups throw on a null key, so null is answered here first.
            if (bundleName == null)
            {
                return null;
            }
            bundleNameDic.TryGetValue(bundleName, out AssetsMetaItem item);
            return item;
        }

        // Readers fill files directly, so the lookups are (re)built when the list differs from the
        // one they were built from.
        private void BuildLookups()
        {
            // Skips the rebuild when files is the same list object with the same count as at the
            // last build. A list edited in place without a change in count keeps the old views.
            if (m_BuiltFrom != null && m_BuiltFrom == files && m_BuiltCount == files.Count)
            {
                return;
            }
            m_HotfixFiles = new List<AssetsMetaItem>();
            m_BundleNameDic = new Dictionary<string, AssetsMetaItem>();
            m_Md5PathDic = new Dictionary<string, AssetsMetaItem>();
            m_BuiltFrom = files;
            m_BuiltCount = files == null ? -1 : files.Count;
            // A null list leaves all three views empty; m_BuiltFrom is then null, so every later
            // call rebuilds.
            if (files == null)
            {
                return;
            }
            foreach (AssetsMetaItem item in files)
            {
                if (item == null)
                {
                    continue;
                }
                if (item.bundleName != null)
                {
                    // TryAdd keeps the first item for a duplicate bundle name or md5 path. Later
                    // duplicates stay in files and, if they are under hotfix/, in hotfixfiles.
                    m_BundleNameDic.TryAdd(item.bundleName, item);
                }
                if (item.file != null)
                {
                    if (item.file.StartsWith("hotfix/", StringComparison.Ordinal))
                    {
                        m_HotfixFiles.Add(item);
                    }
                    m_Md5PathDic.TryAdd(AssetsHelperInit.CombineAssetMd5Path(item.file, item.md5), item);
                }
            }
        }
    }
}
