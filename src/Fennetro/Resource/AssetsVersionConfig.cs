/*
 * Holds the fields of ver.json and the meta configs it names. InitVerConfig loads the version
 * fields from bytes or a file. The Parse methods then use datametapath, patchmetapath or
 * solometapath to read a meta under the live sandbox or its staging copy. A missing or unreadable
 * source leaves defaults or an empty config, and parse errors are logged. Each Init and Parse call
 * records its isTemp, which MetaSandboxPath reuses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Fennetro.Resource
{
    /// <summary>
    /// ver.json, read with JsonUtility, and the meta configs it points to.
    /// </summary>
    [Serializable]
    public class AssetsVersionConfig
    {
        public int ver;
        public bool isauditing;
        public int dataver;
        public string datametapath = "";
        public string datametamd5 = "";
        public int solohver;
        public string solometapath = "";
        public string solometamd5 = "";
        public string patchmetapath = "";
        //热更立即下载上限（MB）
        public int hotmaxsize;
        public int resid;
        public long allsize;

        /// <summary>
        /// The isTemp of the most recent Init or Parse call; only MetaSandboxPath reads it.
        /// </summary>
        private bool m_IsTemp;
        private AssetsMetaConfig m_MetaConfig = new AssetsMetaConfig();
        private AssetsSoloMetaConfig m_SoloMetaConfig = new AssetsSoloMetaConfig();

        public AssetsMetaConfig MetaConfig => m_MetaConfig;

        public AssetsSoloMetaConfig SoloMetaConfig => m_SoloMetaConfig;

        //最近一次给定的 isTemp 下的数据 meta 路径
        public string MetaSandboxPath => GetMetaConfigPath(true, m_IsTemp);

        /// <summary>
        /// Returns the dataver read. Bytes that do not parse leave every ver field at its default,
        /// so dataver reads 0.
        /// </summary>
        public int InitVerConfig(byte[] bytes, bool isTemp)
        {
            m_IsTemp = isTemp;
            AssetsVersionConfig read = null;
            // Null or empty bytes skip JsonUtility, and every ver field resets to the defaults of
            // a new instance.
            if (bytes != null && bytes.Length > 0)
            {
                try
                {
                    read = JsonUtility.FromJson<AssetsVersionConfig>(AssetsHelperInit.BytesToString_UTF8(bytes));
                }
                catch (Exception e)
                {
                    Debug.LogError("[AssetsVersionConfig] InitVerConfig parse error: " + e.Message);
                }
            }
            // Copying into this instance, rather than swapping it, keeps the meta configs and any
            // outside reference to this object, such as AssetsConfigManger.AssetsVerConfig.
            CopyVerFields(read ?? new AssetsVersionConfig());
            return dataver;
        }

        //文件不存在时返回 0
        public int InitVerConfig(string path, bool isTemp)
        {
            byte[] bytes = File.Exists(path) ? File.ReadAllBytes(path) : null;
            return InitVerConfig(bytes, isTemp);
        }

        public string GetMetaConfigPath(bool isData, bool isTemp)
        {
            // Example: isData true and isTemp true, with datametapath "meta/data.bytes", give
            // persistentDataPath + "/bundles_temp/meta/data.bytes".
            string path = isData ? datametapath : patchmetapath;
            return isTemp ? AssetDomain.SandboxTemp(path) : AssetDomain.Sandbox(path);
        }

        public bool ParseMetaConfig(bool isData, bool isTemp)
        {
            m_IsTemp = isTemp;
            string path = GetMetaConfigPath(isData, isTemp);
            // With the file missing, the old meta is dropped for an empty one and false is
            // returned, the same as ReadMeta on a read error.
            if (!File.Exists(path))
            {
                m_MetaConfig = new AssetsMetaConfig();
                return false;
            }
            // Passed as a lambda so that the try in ReadMeta covers the read itself.
            return ReadMeta(() => EffectBytesHelperStart.ReadMetaConfig(path));
        }

        public bool ParseCDNMetaConfig(byte[] bytes, bool isTemp)
        {
            m_IsTemp = isTemp;
            // With no bytes, the outcome is the same as a missing file in ParseMetaConfig.
            if (bytes == null || bytes.Length == 0)
            {
                m_MetaConfig = new AssetsMetaConfig();
                return false;
            }
            return ReadMeta(() => EffectBytesHelperStart.ReadMetaConfig(bytes));
        }

        /// <summary>
        /// Reads solometapath under the staging or the live sandbox; isData does not change it.
        /// </summary>
        public bool ParseSoloMetaConfig(bool isData, bool isTemp)
        {
            m_IsTemp = isTemp;
            string path = isTemp ? AssetDomain.SandboxTemp(solometapath) : AssetDomain.Sandbox(solometapath);
            AssetsSoloMetaConfig read = null;
            if (File.Exists(path))
            {
                try
                {
                    read = JsonUtility.FromJson<AssetsSoloMetaConfig>(File.ReadAllText(path));
                }
                catch (Exception e)
                {
                    Debug.LogError("[AssetsVersionConfig] ParseSoloMetaConfig error: " + path + " " + e.Message);
                }
            }
            // A parsed config whose files list is null gets an empty one, so callers can iterate
            // without a check.
            if (read != null && read.files == null)
            {
                read.files = new List<AssetsSoloMetaItem>();
            }
            m_SoloMetaConfig = read ?? new AssetsSoloMetaConfig();
            // True only when JsonUtility returned an object; in every other case the config is
            // empty.
            return read != null;
        }

        // A meta that fails to read leaves an empty config behind.
        private bool ReadMeta(Func<AssetsMetaConfig> read)
        {
            try
            {
                // A reader that returns null counts as success, with an empty config.
                m_MetaConfig = read() ?? new AssetsMetaConfig();
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError("[AssetsVersionConfig] meta config read error: " + e.Message);
                m_MetaConfig = new AssetsMetaConfig();
                return false;
            }
        }

        private void CopyVerFields(AssetsVersionConfig from)
        {
            // Every serialized field is copied here. A field added to the class must also be added
            // here, or it keeps its previous value across loads.
            ver = from.ver;
            isauditing = from.isauditing;
            dataver = from.dataver;
            datametapath = from.datametapath;
            datametamd5 = from.datametamd5;
            solohver = from.solohver;
            solometapath = from.solometapath;
            solometamd5 = from.solometamd5;
            patchmetapath = from.patchmetapath;
            hotmaxsize = from.hotmaxsize;
            resid = from.resid;
            allsize = from.allsize;
        }
    }
}
