/*
 * Tracks a pending asset version in a sandbox temp area and promotes it into the live sandbox.
 * Version and meta bytes come in through RefreshVerConfig and RefreshMetaConfig, which parse them
 * into m_AssetsVerConfig and save the raw bytes. LocalNeedDownload, DiffWebNeedDownload and
 * CheckDeployRequestConfig compare that config with the live one held by AssetsConfigManger. They
 * build AssetsRouteInfo lists whose targets are MD5-named temp paths. After downloading,
 * CoverToSandbox or CoverHotFixDataToSandbox move verified bundles and config files from temp into
 * the sandbox. The scans leave state in isOnLoadDep and m_TotalNeedLoadSize, which
 * CheckCoverMetaItemFile and the size limit read later, so results depend on which scan ran last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using UnityEngine.Networking;

namespace Fennetro.Resource
{
    /// <summary>
    /// 临时ver 获取Metabundle服务
    /// </summary>
    public class AssetsConfigTempManger : Singleton<AssetsConfigTempManger>
    {
        /// <summary>
        /// The pending version config that every method reads and changes in place;
        /// ClearUnusedMemoryData sets it to null, and AssetsVerConfig's setter can replace it.
        /// </summary>
        private AssetsVersionConfig m_AssetsVerConfig = new AssetsVersionConfig();
        public AssetsVersionConfig AssetsVerConfig
        {
            get => m_AssetsVerConfig;
            set => m_AssetsVerConfig = value;
        }

        private string m_SandBoxTempVerFilePath;
        //沙盒临时ver配置地址
        public string SandBoxTempVerFilePath
        {
            // Resolved once through AssetDomain.SandboxTemp and cached; an empty result is
            // resolved again on the next read.
            get
            {
                if (string.IsNullOrEmpty(m_SandBoxTempVerFilePath))
                {
                    m_SandBoxTempVerFilePath = AssetDomain.SandboxTemp(AssetDomain.VerConfigName);
                }
                return m_SandBoxTempVerFilePath;
            }
        }
        /// <summary>
        /// Byte total of the entries queued by the latest scan. LocalNeedDownload,
        /// DiffWebNeedDownload and CheckDeployRequestConfig reset it; LocalNeedDownload_Data only
        /// adds to it.
        /// </summary>
        private int m_TotalNeedLoadSize ;
        private bool m_NeedDownloadDataConfig = false;
        /// <summary>是否需要请求meta文件</summary>
        public bool NeedDownloadDataConfig { get => m_NeedDownloadDataConfig; set => m_NeedDownloadDataConfig = value; }
        /// <summary>
        /// 调度请求下载下来的资源文件
        /// </summary>
        private List<AssetsRouteInfo> deployDownloadList = new List<AssetsRouteInfo>();
        /// <summary>
        /// Serves as the visited set while GetDependenciesBundle walks one root. After a scan's
        /// second pass it holds the dependency bundles that were queued, and CheckCoverMetaItemFile
        /// always checks those bundles.
        /// </summary>
        private Dictionary<string, bool> isOnLoadDep = new Dictionary<string, bool>();
        /// <summary>
        /// 调度请求文件
        /// </summary>
        public List<AssetsRouteInfo> DeployDownloadList { get => deployDownloadList; set => deployDownloadList = value; }

        public override void OnInstance()
        {
            base.OnInstance();
        }

        public bool RefreshVerConfig(byte[] bytes)
        {
            // The request flag is cleared even when the bytes are rejected below.
            m_NeedDownloadDataConfig = false;

            if (bytes == null || bytes.Length == 0)
                return false;

            // Success means InitVerConfig returned a positive value. The temp version file is
            // written only then, so a failed parse leaves the previous file on disk.
            bool success = m_AssetsVerConfig.InitVerConfig(bytes, true) > 0;
            if (success)
            {
                //存入本地的是原始流的数据
                AssetsHelperInit.SaveLocalFile(SandBoxTempVerFilePath, bytes);
            }
            return success;
        }

        public void RefreshMetaConfig(byte[] configData)
        {
            // Parses the CDN meta into the pending config, then stores the same unparsed bytes at
            // MetaSandboxPath so later runs can reload them from disk.
            m_AssetsVerConfig.ParseCDNMetaConfig(configData, true);
            //存入本地的是原始流的数据
            AssetsHelperInit.SaveLocalFile(m_AssetsVerConfig.MetaSandboxPath, configData);
        }

        public bool CoverToSandbox()
        {
            Debug.Log("<color=yellow>=== [AssetsConfigTempManger] CoverToSandbox </color>");
            // Order: load the temp version file, parse both meta configs, move verified bundles
            // out of temp, then move the config files. Any failing step returns false before the
            // config files are touched.
            bool isSuccess = LoadSandboxVersion();

            bool allFileExist = true;
            if (isSuccess)
            {
                // Both parses run even when the first fails, so each failure is logged before
                // returning.
                if (!m_AssetsVerConfig.ParseMetaConfig(true, true))
                {
                    Debug.Log("<color=red>=== [AssetsConfigTempManger] CoverToSandbox ParseMetaConfig 失败</color>");
                    allFileExist = false;
                }
                if (!m_AssetsVerConfig.ParseSoloMetaConfig(true, true))
                {
                    Debug.Log("<color=red>=== [AssetsConfigTempManger] CoverToSandbox ParsePatchMetaConfig 失败</color>");
                    allFileExist = false;
                }
                if (!allFileExist)
                {
                    Debug.Log($"<color=red>=== [AssetsConfigTempManger] CoverToSandbox allFileSucess 失败</color>");
                    return allFileExist;
                }


                //遍历file
                allFileExist = CheckCoverMetaItemFile() && CheckCoverSoloItemFile();
                // Because of the && above, the solo check is skipped when the meta check fails.
                // Bundles already moved before a failure stay in the sandbox.
                if (!allFileExist)
                {
                    Debug.Log($"<color=red>=== [AssetsConfigTempManger] CoverToSandbox allFileSucess CheckCover 失败</color>");
                    return allFileExist;
                }


                //路径
                string datametalocalpath = AssetsVerConfig.GetMetaConfigPath(true, true);
                string datametapath = AssetsVerConfig.GetMetaConfigPath(true, false);
                // This path comes from the live AssetsConfigManger config, so the file deleted
                // below is the data meta of the version being replaced.
                string datametaPreverpath = Singleton<AssetsConfigManger>.Instance.AssetsVerConfig.GetMetaConfigPath(true, false);

                string patchmetalocalpath = AssetDomain.SandboxTemp(AssetsVerConfig.solometapath);
                string patchmetapath = AssetDomain.Sandbox(AssetsVerConfig.solometapath);
                string configTempVerPath = SandBoxTempVerFilePath;
                string configverPath = Singleton<AssetsConfigManger>.Instance.SandBoxVerFilePath;
                //删除仓库之前的version
                AssetsHelperInit.DeleteFile(datametaPreverpath);
                //移动到仓库
                AssetsHelperInit.CopyFile(configTempVerPath, configverPath);
                // The version file is copied, leaving the temp copy in place, while the data and
                // solo meta files are moved out of temp.
                AssetsHelperInit.MoveFile(datametalocalpath, datametapath);
                AssetsHelperInit.MoveFile(patchmetalocalpath, patchmetapath);
            }
            else
            {                
                // Reached when the temp version file is missing or its dataver is 0.
                allFileExist = false;
            }
            return allFileExist;
        }
        //覆盖热修数据
        public bool CoverHotFixDataToSandbox()
        {
            // A hotfix entry whose sandbox copy passes CheckLocalBundleFine is left alone;
            // otherwise a verified temp copy is moved in. An entry found in neither place stops
            // the loop with false, but earlier moves stay done. An empty hotfixfiles list returns
            // true.
            bool success = true;
            for (int i = 0; i < m_AssetsVerConfig.MetaConfig.hotfixfiles.Count; i++)
            {
                var hotfixItem = m_AssetsVerConfig.MetaConfig.hotfixfiles[i];

                bool sandboxTempExist = TryGetSandboxTempBundlePath(hotfixItem, out string sandboxTempPath);
                bool sandboxExist = AssetsHelperInit.CheckLocalBundleFine(hotfixItem.SandboxURL, hotfixItem.md5, hotfixItem.size);

                if (!sandboxExist && sandboxTempExist)
                {
                    AssetsHelperInit.MoveFile(sandboxTempPath, hotfixItem.SandboxURL);
                    Debug.Log($"=== [AssetsConfigTempManger] CoverHotFixDataToSandbox MoveFile {hotfixItem.bundleName} {hotfixItem.md5} ");
                }
                else if (!sandboxExist && !sandboxTempExist)
                {
                    Debug.Log($"=== [AssetsConfigTempManger] CoverHotFixDataToSandbox {hotfixItem.bundleName} {sandboxExist} && {sandboxTempExist} ");
                    success = false;
                    break;
                }
            }

            return success;
        }

        public void CoverTempVerToSandbox()
        {
            // Copies the version file and the data, patch and solo meta files from temp to sandbox
            // without any checks. Unlike CoverToSandbox, it keeps the temp copies and also covers
            // patchmetapath.
            string datametalocalpath = AssetDomain.SandboxTemp(Singleton<AssetsConfigTempManger>.Instance.AssetsVerConfig.datametapath);
            string datametapath = AssetDomain.Sandbox(Singleton<AssetsConfigTempManger>.Instance.AssetsVerConfig.datametapath);

            string patchmetalocalpath = AssetDomain.SandboxTemp(Singleton<AssetsConfigTempManger>.Instance.AssetsVerConfig.patchmetapath);
            string patchmetapath = AssetDomain.Sandbox(Singleton<AssetsConfigTempManger>.Instance.AssetsVerConfig.patchmetapath);

            string patchmetalocalpath2 = AssetDomain.SandboxTemp(Singleton<AssetsConfigTempManger>.Instance.AssetsVerConfig.solometapath);
            string patchmetapath2 = AssetDomain.Sandbox(Singleton<AssetsConfigTempManger>.Instance.AssetsVerConfig.solometapath);

            AssetsHelperInit.CopyFile(Singleton<AssetsConfigTempManger>.Instance.SandBoxTempVerFilePath, Singleton<AssetsConfigManger>.Instance.SandBoxVerFilePath);
            AssetsHelperInit.CopyFile(datametalocalpath, datametapath);
            AssetsHelperInit.CopyFile(patchmetalocalpath, patchmetapath);
            AssetsHelperInit.CopyFile(patchmetalocalpath2, patchmetapath2);
        }

        bool CheckCoverMetaItemFile()
        {
            // An entry is checked if isOnLoadDep holds it, if its load is at most Setup, or if its
            // load is at most Normal and the live config lacks the bundle or has a different md5.
            // Example: a Normal bundle whose md5 matches the live config is skipped. Any bundle
            // above Normal is skipped unless isOnLoadDep holds it.
            bool success = true;
            foreach (var item in m_AssetsVerConfig.MetaConfig.files)
            {
                //只考虑1级依赖
                if (isOnLoadDep.ContainsKey(item.bundleName)
                    || (item.load <= (int)AssetsMetaDefine.LoadOrder.Normal &&
                    (item.load <= (int)AssetsMetaDefine.LoadOrder.Setup ||
                    (!Singleton<AssetsConfigManger>.Instance.AssetsVerConfig.MetaConfig.bundleNameDic.TryGetValue(item.bundleName, out var userItem) || !userItem.md5.Equals(item.md5)))))
                {
                    bool sandboxTempExist = TryGetSandboxTempBundlePath(item, out string sandboxTempPath);
                    bool sandboxExist = AssetsHelperInit.CheckLocalBundleFine(item.SandboxURL, item.md5, item.size);

                    //覆盖到沙盒
                    if (!sandboxExist && sandboxTempExist)
                    {
                        AssetsHelperInit.MoveFile(sandboxTempPath, item.SandboxURL);
                    }
                    else if (!sandboxExist && !sandboxTempExist && item.load <= (int)AssetsMetaDefine.LoadOrder.Setup)
                    {
                         Debug.Log($"<color=red>=== [AssetsConfigTempManger] CheckCoverMetaItemFile !sandboxExist && !sandboxTempExist file: {item.file}</color>");
                        success = false;
                        break;
                    }
                }
            }

            return success;
        }
        bool CheckCoverSoloItemFile()
        {
            // Solo files are compared by MD5 alone, with no size check. success is never set to
            // false, so this returns true, and files found in neither place are simply skipped.
            bool success = true;

            var files = m_AssetsVerConfig.SoloMetaConfig.files;
            for (int i = 0; i < files.Count; i++)
            {
                var soloBytesItem = files[i];
                string filename = soloBytesItem.fileName;
                bool sandboxTempExist = AssetsHelperInit.CheckFileMD5(soloBytesItem.SandboxTempURL, soloBytesItem.md5);
                bool sandboxExist = AssetsHelperInit.CheckFileMD5(soloBytesItem.SandboxURL, soloBytesItem.md5);

                //覆盖到沙盒
                if (!sandboxExist && sandboxTempExist)
                {
                    AssetsHelperInit.MoveFile(soloBytesItem.SandboxTempURL, soloBytesItem.SandboxURL);
                }

            }

            return success;
        }
        string GetSandboxTempBundlePath(AssetsMetaItem metaItem)
        {
            // Putting the md5 in the temp path keeps two versions of the same file from sharing
            // one temp location.
            return AssetDomain.SandboxTempWithMD5(metaItem.file, metaItem.md5);
        }

        /// <summary>
        /// Discards the path and keeps only the verification result.
        /// </summary>
        bool CheckSandboxTempBundleFine(AssetsMetaItem metaItem) => TryGetSandboxTempBundlePath(metaItem, out string path);

        bool TryGetSandboxTempBundlePath(AssetsMetaItem metaItem, out string sandboxTempPath)
        {
            // The out path is assigned before verification, so callers get it even when the result
            // is false.
            sandboxTempPath = GetSandboxTempBundlePath(metaItem);
            if (AssetsHelperInit.CheckLocalBundleFine(sandboxTempPath, metaItem.md5, metaItem.size))
            {
                return true;
            }
            return false;
        }
        AssetsRouteInfo CreateTempRouteInfo(AssetsMetaItem metaItem)
        {
            // The download target is the MD5 temp path, not SandboxURL; the cover methods move the
            // file into SandboxURL later.
            return new AssetsRouteInfo
            {
                size = metaItem.size,
                md5 = metaItem.md5,
                sandboxPath = GetSandboxTempBundlePath(metaItem),
                webUrl = metaItem.WebURL,
                load = metaItem.load,
            };
        }

        private void RefreshSandBoxVerConfig()
        {
            // Reloads the pending config from the temp version file. The results of both parse
            // calls are ignored here.
            m_AssetsVerConfig.InitVerConfig(SandBoxTempVerFilePath, true);
            m_AssetsVerConfig.ParseMetaConfig(true, true);
            m_AssetsVerConfig.ParseSoloMetaConfig(true, true);
        }
        public bool IsConfigError()
        {
            // Treats a null or empty data meta path or patch meta path as an unusable config and
            // logs it as an error.
            bool isError = AssetsVerConfig.datametapath == null || AssetsVerConfig.datametapath == "" || AssetsVerConfig.patchmetapath == null || AssetsVerConfig.patchmetapath == "";
            if (isError)
                Debug.LogError("=== [AssetsConfigTempManger] IsConfigError isError");
            return isError;
        }

        bool LoadSandboxVersion()
        {
            // A missing temp version file, or one that yields dataver 0, counts as no pending
            // version.
            if (!File.Exists(SandBoxTempVerFilePath))
            {
                Debug.Log("[LoadSanboxVerConfig] SandBoxVerFilePath 不存在");
                return false;
            }
            m_AssetsVerConfig.InitVerConfig(SandBoxTempVerFilePath, false);
            if (m_AssetsVerConfig.dataver == 0)
            {
                Debug.Log("[LoadSanboxVerConfig] InitVerConfig dataver == 0");
                return false;
            }
            return true;
        }

        public List<AssetsRouteInfo> LocalNeedDownload()
        {
            List<AssetsRouteInfo> needDownloadList = new List<AssetsRouteInfo>();

            // Parses the meta config fresh before scanning. A failed parse or an empty file list
            // returns an empty list, with the size total already reset.
            bool parseSuccess = m_AssetsVerConfig.ParseMetaConfig(true, true);
            m_TotalNeedLoadSize = 0;
            if (!parseSuccess || m_AssetsVerConfig.MetaConfig.files.Count == 0)
            {
                Debug.LogWarning("=== [AssetsConfigTempManger] LocalNeedDownload ParseMetaConfig failed or empty");
                return needDownloadList;
            }

            // Only bundles at Setup level or below are scanned here; CheckDeployRequestConfig
            // scans with Normal.
            LocalNeedDownload_Data(ref needDownloadList, AssetsMetaDefine.LoadOrder.Setup);

            return needDownloadList;
        }

        private void LocalNeedDownload_Data(ref List<AssetsRouteInfo> needDownloadList, AssetsMetaDefine.LoadOrder loadOrder)
        {
            // Two passes. The first queues every non-code entry at or below loadOrder that is
            // missing from both sandbox and temp, and gathers its dependencies. The second queues
            // gathered dependencies that the first pass did not queue and that are also missing.
            // Entries can be appended to a non-empty list passed in.
            AssetsMetaItem item;
            Dictionary<string, bool> alineDownloadDict = new Dictionary<string, bool>();
            Dictionary<string, bool> alineDependDownloadDict = new Dictionary<string, bool>();
            List<string> depList = new List<string>();
            // Stale sandbox bundles are deleted before the presence checks below.
            ProcessDifFiles();
            for (int i = 0; i < m_AssetsVerConfig.MetaConfig.files.Count; i++)
            {
                item = m_AssetsVerConfig.MetaConfig.files[i];

                // Entries whose path contains "code/" are never queued by either scan.
                if (item.file.Contains("code/"))
                    continue;
                if (item.load > (int)loadOrder)
                    continue;

                //非setup情况下对比change 
                if (item.load > (int)AssetsMetaDefine.LoadOrder.Setup)
                {                    
                    // Only entries above Setup reach this test, which happens only when loadOrder
                    // is above Setup. Those are skipped when the live config already has the same
                    // md5.
                    if (Singleton<AssetsConfigManger>.Instance.AssetsVerConfig.MetaConfig.bundleNameDic.TryGetValue(item.bundleName, out var userDataItem)
                    && userDataItem.md5.Equals(item.md5))
                        continue;
                }

                bool sandboxExist = AssetsHelperInit.CheckLocalBundleFine(item.SandboxURL, item.md5, item.size);

                bool sandboxTempExist = CheckSandboxTempBundleFine(item);

                if (!sandboxExist && !sandboxTempExist)
                {
                    var setupRouteInfo = CreateTempRouteInfo(item);
                    needDownloadList.Add(setupRouteInfo);

                    m_TotalNeedLoadSize += item.size;

                    alineDownloadDict.TryAdd(item.bundleName, true);

                    // isOnLoadDep is cleared per root, so a dependency shared by two roots is
                    // walked again for each. The TryAdd into alineDependDownloadDict below removes
                    // the repeats.
                    isOnLoadDep.Clear();
                    depList.Clear();
                    GetDependenciesBundle(item, ref depList);

                    for (int j = 0; j < depList.Count; j++)
                    {
                        alineDependDownloadDict.TryAdd(depList[j], true);
                    }
                }
            }
            //处理下载依赖项
            if (alineDependDownloadDict.Count > 0)
            {
                // The second pass has no load or "code/" filter, so a dependency above loadOrder
                // is still queued if it is missing.
                isOnLoadDep.Clear();
                for (int i = 0; i < m_AssetsVerConfig.MetaConfig.files.Count; i++)
                {
                    item = m_AssetsVerConfig.MetaConfig.files[i];
                    if (!alineDownloadDict.ContainsKey(item.bundleName) && alineDependDownloadDict.ContainsKey(item.bundleName))
                    {
                        bool sandboxExist = AssetsHelperInit.CheckLocalBundleFine(item.SandboxURL, item.md5, item.size);
                        bool sandboxTempExist = CheckSandboxTempBundleFine(item);
                        if (!sandboxExist && !sandboxTempExist)
                        {
                            var routeInfo = CreateTempRouteInfo(item);
                            needDownloadList.Add(routeInfo);
                            m_TotalNeedLoadSize += item.size;
                            isOnLoadDep.TryAdd(item.bundleName, true);
                        }
                    }
                }
            }
        }

        //获取本地需要下载的文件
        public void DiffWebNeedDownload(ref List<AssetsRouteInfo> needDownloadList, ref bool needdata)
        {
            Debug.Log($"=== [AssetsManager] DiffWebNeedDownload");
            // The caller's list reference is replaced with a new list, so any earlier contents are
            // dropped. needdata reports whether anything was queued.
            needDownloadList = new List<AssetsRouteInfo>();

             m_TotalNeedLoadSize = 0;

            List<AssetsRouteInfo> initRouteInfos = new List<AssetsRouteInfo>();
            DiffWebNeedDownload_Data(ref initRouteInfos);
            needdata = initRouteInfos.Count > 0;
            needDownloadList.AddRange(initRouteInfos);
        }

        private void DiffWebNeedDownload_Data(ref List<AssetsRouteInfo> needDownloadList)
        {
            Debug.Log($"=== [AssetsManager] DiffWebNeedDownload 1");


            Dictionary<string, bool> alineDownloadDict = new Dictionary<string, bool>();
            Dictionary<string, bool> alineDependDownloadDict = new Dictionary<string, bool>();
            AssetsMetaItem item;

            List<string> depList = new List<string>();
            ProcessDifFiles();
            Debug.Log($"=== [AssetsManager] DiffWebNeedDownload 2");
            for (int i = 0; i < m_AssetsVerConfig.MetaConfig.files.Count; i++)
            {
                item = m_AssetsVerConfig.MetaConfig.files[i];
                if (item.file.Contains("code/"))
                    continue;

                // Unlike LocalNeedDownload_Data, this pass makes no comparison with the live
                // config. Any non-code entry with load at most 2 that is missing from both sandbox
                // and temp is queued.
                bool sandboxExist = AssetsHelperInit.CheckLocalBundleFine(item.SandboxURL, item.md5, item.size);

                bool sandboxTempExist = CheckSandboxTempBundleFine(item);

                //只有严重依赖不完整的包 才会继续下载 所以 实际下载率会少于包体大小，
                if (!sandboxExist && !sandboxTempExist 
                    && item.load <= 2
                    )
                {
                    var initRouteInfo = CreateTempRouteInfo(item);
                    needDownloadList.Add(initRouteInfo);

                    m_TotalNeedLoadSize += item.size;

                    alineDownloadDict.TryAdd(item.bundleName, true);

                    isOnLoadDep.Clear();
                    depList.Clear();
                    GetDependenciesBundle(item, ref depList);

                    for (int j = 0; j < depList.Count; j++)
                    {
                        alineDependDownloadDict.TryAdd(depList[j], true);
                    }
                }
            }
            Debug.Log($"=== [AssetsManager] DiffWebNeedDownload 3");
            //处理下载依赖项
            if (alineDependDownloadDict.Count > 0)
            {
                // Each gathered dependency not queued as a root is queued here without checking
                // whether it already exists in the sandbox or temp, and counts toward
                // m_TotalNeedLoadSize.
                isOnLoadDep.Clear();
                for (int i = 0; i < m_AssetsVerConfig.MetaConfig.files.Count; i++)
                {
                    item = m_AssetsVerConfig.MetaConfig.files[i];
                    if (!alineDownloadDict.ContainsKey(item.bundleName) && alineDependDownloadDict.ContainsKey(item.bundleName))
                    {
                        var routeInfo = CreateTempRouteInfo(item);
                        needDownloadList.Add(routeInfo);
                        m_TotalNeedLoadSize += item.size;
                        isOnLoadDep.TryAdd(item.bundleName, true);
                    }
                }
            }
            Debug.Log($"=== [AssetsManager] DiffWebNeedDownload 4");

        }

        /// <summary>
        /// 预处理数据，删除沙盒里多余的资源版本
        /// </summary>
        void ProcessDifFiles()
        {
            // Walks the live config's files and deletes each MD5-named sandbox file whose path the
            // pending config does not contain. Example: a bundle whose md5 changed in the pending
            // version has its old MD5 path deleted.
            AssetsVersionConfig assetsVerConfig = Singleton<AssetsConfigManger>.Instance.AssetsVerConfig;
            if (assetsVerConfig == null || AssetsVerConfig == null)
                return;
            if (assetsVerConfig.MetaConfig.files == null)
                return;
            if (this.AssetsVerConfig.MetaConfig.files == null)
                return;
            // An empty pending file list skips deletion; otherwise every live bundle would be
            // removed.
            if (this.AssetsVerConfig.MetaConfig.files.Count == 0)
            {
                Debug.LogWarning(string.Format("=== [AssetsConfigTempManger] ProcessDifFiles skip empty target meta LocalCnt={0}", assetsVerConfig.MetaConfig.files.Count));
                return;
            }
            Debug.Log(string.Format("ProcessDifFiles AssetsMeta LocalCnt={0} Cnt={1}", assetsVerConfig.MetaConfig.files.Count, this.AssetsVerConfig.MetaConfig.files.Count));

            for (int i = 0; i < assetsVerConfig.MetaConfig.files.Count; i++)
            {
                var item = assetsVerConfig.MetaConfig.files[i];
                if (item == null || item.file.Contains("code/"))
                    continue;
                string filePath = AssetDomain.SandboxWithMD5(item.file, item.md5);
                if (AssetsVerConfig.MetaConfig.GetItemWithMD5(filePath) == null)
                {
                    AssetsHelperInit.DeleteFile(filePath);
                }
            }
        }

        //获取该资源的所有依赖项
        void GetDependenciesBundle(AssetsMetaItem bundleItem, ref List<string> deps)
        {
            // TryAdd doubles as the visited check, so cycles and repeated nodes end the recursion.
            // Names with no meta entry give null and stop there. Every listed dependency name is
            // appended before the check, so deps can hold duplicates.
            if (bundleItem == null || !isOnLoadDep.TryAdd(bundleItem.bundleName, true))
                return;

            string[] dependencies = bundleItem.dependencies;
            for (int j = 0; j < dependencies.Length; j++)
            {
                deps.Add(dependencies[j]);
                GetDependenciesBundle(GetBundleMetaInfo(dependencies[j]), ref deps);
            }
        }

        /// <summary>
        /// 检测服务器设定是否下载web数据
        /// </summary>
        /// <returns></returns>
        public void CheckRequestConfig()
        {
            // Reloads the pending config from disk. Meta data must be requested when the meta file
            // is absent or parses to zero files.
            m_NeedDownloadDataConfig = false;
            RefreshSandBoxVerConfig();
            bool isMetaExist = File.Exists(m_AssetsVerConfig.MetaSandboxPath);
            m_NeedDownloadDataConfig = !isMetaExist || m_AssetsVerConfig.MetaConfig.files.Count == 0;
            Debug.Log($"<color=yellow>AssetsConfigTempManger [CheckRequestConfig] m_NeedDownloadDataConfig : {m_NeedDownloadDataConfig} </color>");
        }

        public bool IsRequestWebDataConfig()
        {
            return NeedDownloadDataConfig;
        }

        /// <summary>
        /// 检查本地配置是否存在 用于判断 直接调用游戏初始化是否不准确
        /// </summary>
        /// <returns></returns>
        public void CheckExistVerConfig(ref bool existMetaVer)
        {
            //规避 沙盒资源更新了ver文件 但是meta服务器下载失败的情况
            m_AssetsVerConfig.InitVerConfig(SandBoxTempVerFilePath, true);
            existMetaVer = File.Exists(m_AssetsVerConfig.MetaSandboxPath);
            Debug.Log($"<color=yellow>AssetsConfigTempManger [CheckExistVerConfig] existMetaVer : {existMetaVer}</color>");
        }
        /// <summary>
        /// 检查调度请求的下载文件
        /// </summary>
        /// <param name="zipInfo"></param>
        /// <param name="needList"></param>
        /// <param name="isReqNow"></param>
        public void CheckDeployRequestConfig(UpdateZipInfo zipInfo, ref List<AssetsRouteInfo> needList, ref bool isReqNow)
        {
            // CheckRequestConfig re-parses the pending config before the scan, so the scan works
            // on disk state rather than on earlier in-memory changes.
            m_TotalNeedLoadSize = 0;
            CheckRequestConfig();
            if (zipInfo == null)
            {
                LocalNeedDownload_Data(ref needList, AssetsMetaDefine.LoadOrder.Normal);
            }
            else
            {
                // A zip route replaces the per-bundle scan, and its size is not added to
                // m_TotalNeedLoadSize.
                needList.Add(zipInfo.GetAssetsRouteInfo());
            }
            // hotmaxsize is treated as megabytes. Casting before the shift keeps the result in 64
            // bits; for example, 50 gives 52,428,800 bytes, and a 60 MB total then sets isReqNow
            // to false.
            long maxSize = (long)AssetsVerConfig.hotmaxsize << 20;
            isReqNow = m_TotalNeedLoadSize <= maxSize;
            Debug.Log($"<color=yellow>=== [AssetsManager] 检查调度请求文件信息 isReqNow :{isReqNow} limitMaxSize: {maxSize} m_TotalNeedLoadSize: {m_TotalNeedLoadSize} size (m):{m_TotalNeedLoadSize >> 20}</color>");
        }

        public void SetDeployList(List<AssetsRouteInfo> downloadList)
        {
            // The caller's list is kept by reference, not copied.
            deployDownloadList = downloadList;
        }
        public AssetsMetaItem GetBundleMetaInfo(string bundleName)
        {
            // Looks the name up in the pending config's meta, not the live one.
            return m_AssetsVerConfig.MetaConfig.GetItemByBundleName(bundleName);
        }

        /// <summary>
        /// 清除没用的缓存 meta文件
        /// </summary>
        public void ClearUnusedMemoryData()
        {
            // Afterwards, any method that reads m_AssetsVerConfig fails until AssetsVerConfig is
            // set again.
            m_AssetsVerConfig = null;
        }
    }
}
