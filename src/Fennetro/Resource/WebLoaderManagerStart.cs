/*
 * Runs a pool of five download loaders and queues the work they cannot take yet. Add and AddGroup
 * build tasks, merge requests for a file path that is already running or queued, and hand each
 * task to a free loader or to the normal or silent queue. When a loader finishes,
 * OnOneWorkLoaderFree runs on the main thread: it updates the group tally, then gives the loader
 * the newest normal task, else the newest silent task, else returns it to the free list. Byte
 * counts from loaders are summed under a lock and posted to the main thread as throttled group
 * progress.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Fennetro.Resource
{
    public class WebLoaderManagerStart : Singleton<WebLoaderManagerStart>
    {
        /// <summary>
        /// Retry limit read by WebLoaderStart.OnLoadOver: a download gets a first try plus up to 5
        /// retries, six attempts in all.
        /// </summary>
        public const int maxRetryCount = 5;
        public const int requestTimeout = 3000;

        /// <summary>
        /// Number of loaders created in OnInstance, which caps how many downloads run at once.
        /// </summary>
        private int m_MaxLoader = 5;
        /// <summary>
        /// Both waiting queues are taken from the end, so among queued tasks the one added last
        /// starts first.
        /// </summary>
        private List<LoaderTaskStart> m_Tasks = null;
        /// <summary>
        /// Silent tasks start only when m_Tasks is empty, and OnStopWaitTask drops all of them.
        /// </summary>
        private List<LoaderTaskStart> m_SilentTasks = null;
        /// <summary>
        /// A loader sits in one of these two lists: AddOneTask moves it from free to work, and
        /// OnOneWorkLoaderFree moves it back once no task is waiting.
        /// </summary>
        private List<WebLoaderStart> m_FreeLoaders = null;
        private List<WebLoaderStart> m_WorkLoaders = null;
        public int loadBytes;

        private TotalProcess m_OnGroupProcess;
        private TotalFinish m_OnGroupFinish;
        private TotalProcess m_UnZipProcess;

        /// <summary>
        /// The group fields below track one group at a time; AddGroup resets them and replaces the
        /// callbacks, so a group started before the previous one ends takes over the counters.
        /// </summary>
        private bool m_IsGroupSucess;
        private int m_GroupFiles;
        private long m_GroupLoadBytes;
        public long m_GroupTotalBytes;
        /// <summary>
        /// m_GroupPreloadBytes and m_GroupPreRecvTime mark the last reported point, so m_GroupSpeed
        /// is bytes per millisecond between reports.
        /// </summary>
        private long m_GroupPreloadBytes;
        private float m_GroupSpeed;
        private DateTime m_GroupPreRecvTime;

        public float m_GroupProcess;

        public string tempDirPath = "";

        public override void OnInstance()
        {
            // Sets the System.Net per-host connection limit to 50, which covers the five loaders
            // requesting from the same host at once.
            System.Net.ServicePointManager.DefaultConnectionLimit = 50;

            // Partial downloads go in this sandbox folder, and AddOneTask gives it to each task as
            // fileTempDirPath.
            tempDirPath = AssetDomain.Sandbox("download_temp");
            if (!Directory.Exists(tempDirPath))
            {
                Directory.CreateDirectory(tempDirPath);
            }

            m_Tasks = new List<LoaderTaskStart>();
            m_SilentTasks = new List<LoaderTaskStart>();
            m_WorkLoaders = new List<WebLoaderStart>();
            m_FreeLoaders = new List<WebLoaderStart>();
            for (int i = 0; i < m_MaxLoader; i++)
            {
                m_FreeLoaders.Add(new WebLoaderStart(this));
            }
        }

        // Loaders call this from their own threads, so one runs at a time.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void OnGroupLoaderProcess(int loadedSize)
        {
            // Bytes are added before the throttling checks, so chunks that are not reported still
            // count toward the next report.
            m_GroupLoadBytes += loadedSize;
            float process = (float)m_GroupLoadBytes / m_GroupTotalBytes;
            // Reports only when progress has grown by at least 0.001 and 16 ms have passed since
            // the last report; with 10,000,000 total bytes that needs at least 10,000 new bytes.
            if (process - m_GroupProcess < 0.001f)
            {
                return;
            }
            double deltaMilliSecs = (DateTime.UtcNow - m_GroupPreRecvTime).TotalMilliseconds;
            if (deltaMilliSecs < 16)
            {
                return;
            }
            m_GroupProcess = process;
            // Speed is bytes per millisecond since the last report: 65,536 bytes over 32 ms gives
            // 2048.
            m_GroupSpeed = (float)((m_GroupLoadBytes - m_GroupPreloadBytes) / deltaMilliSecs);
            m_GroupPreloadBytes = m_GroupLoadBytes;
            m_GroupPreRecvTime = DateTime.UtcNow;

            // process is a captured local, but m_GroupSpeed and the byte totals are read from
            // fields when the callback runs on the main thread, so by then they may be newer than
            // process.
            Startup.Instance.AddMainThreadCallback(() =>
            {
                m_OnGroupProcess?.Invoke(process, m_GroupSpeed, m_GroupTotalBytes, m_GroupLoadBytes);
            });
        }

        /// <summary>
        /// Unzip progress reuses the TotalProcess shape with speed and both sizes set to 0, and the
        /// callback runs on the main thread.
        /// </summary>
        public void OnUnZipProgress(float process)
        {
            Startup.Instance.AddMainThreadCallback(() =>
            {
                m_UnZipProcess?.Invoke(process, 0, 0, 0);
            });
        }

        /// <summary>
        /// Drops every queued silent task and the queued normal tasks whose load equals type, then
        /// returns the file paths that loaders are still downloading; those downloads keep running.
        /// </summary>
        public List<string> OnStopWaitTask(AssetsMetaDefine.LoadOrder type)
        {
            List<string> workingFiles = new List<string>();

            // Counting down keeps the remaining indexes valid as items are removed.
            for (int i = m_SilentTasks.Count - 1; i >= 0; i--)
            {
                m_SilentTasks.Remove(m_SilentTasks[i]);
            }

            for (int i = m_Tasks.Count - 1; i >= 0 ; i--)
            {
                if (m_Tasks[i].load == (int)type)
                {
                    m_Tasks.Remove(m_Tasks[i]);
                }
            }
            
            //正在下载的文件
            for (int i = 0; i < m_WorkLoaders.Count; i++)
            {
                workingFiles.Add(m_WorkLoaders[i].task.filePath);
            }

            return workingFiles;
        }

        /// <summary>
        /// Called from WebLoaderStart.OnLoadOver on whichever thread ended the download; all list
        /// and group updates are posted to the main thread.
        /// </summary>
        public void OnOneWorkLoaderFree(WebLoaderStart loader)
        {
            // isGroup is read at call time, while isOK is read inside the callback, which still
            // comes before StartLoad gives the loader a new task.
            bool isgroup = loader.task.isGroup;

            Startup.Instance.AddMainThreadCallback(() =>
            {
                if (isgroup)
                {
                    m_GroupFiles--;
                    // One failed file makes the whole group fail, and finish fires when the count
                    // reaches zero: with three files and one failure, finish(false) comes after
                    // the third ends.
                    m_IsGroupSucess &= loader.isOK;
                    if (m_GroupFiles <= 0)
                    {
                        m_OnGroupFinish?.Invoke(m_IsGroupSucess);
                    }
                }

                // A loader that picks up a queued task stays in m_WorkLoaders.
                if (m_Tasks.Count > 0)
                {
                    LoaderTaskStart task = m_Tasks[m_Tasks.Count - 1];
                    m_Tasks.RemoveAt(m_Tasks.Count - 1);
                    loader.StartLoad(task);
                }
                else if (m_SilentTasks.Count > 0)
                {
                    LoaderTaskStart task = m_SilentTasks[m_SilentTasks.Count - 1];
                    m_SilentTasks.RemoveAt(m_SilentTasks.Count - 1);
                    loader.StartLoad(task);
                }
                else
                {
                    m_WorkLoaders.Remove(loader);
                    m_FreeLoaders.Add(loader);
                }
            });
        }

        /// <summary>
        /// Resets the group counters, sums each task.size into m_GroupTotalBytes and marks each
        /// task isGroup so its loader also reports bytes to OnGroupLoaderProcess.
        /// </summary>
        public void AddGroup(List<LoaderTaskStart> taskList, TotalProcess processCallback, TotalFinish finishCallback, TotalProcess unzipProgress)
        {
            m_IsGroupSucess = true;
            loadBytes = 0;
            m_GroupLoadBytes = 0;
            m_GroupTotalBytes = 0;
            m_GroupSpeed = 0;
            m_GroupProcess = 0;
            m_GroupPreloadBytes = 0;
            m_OnGroupProcess = processCallback;
            m_OnGroupFinish = finishCallback;
            m_UnZipProcess = unzipProgress;
            m_GroupFiles = taskList.Count;
            m_GroupPreRecvTime = DateTime.UtcNow;

            for (int i = 0; i < taskList.Count; i++)
            {
                LoaderTaskStart task = taskList[i];
                task.isGroup = true;
                m_GroupTotalBytes += task.size;
                AddOneTask(task);
            }
        }

        public void Add(string[] url, string filePath, string md5, int size, int load, bool tagFileMd5, LoadCallback onLoadOver)
        {
            Add(url, filePath, md5, size, load, tagFileMd5, onLoadOver, null, false);
        }

        public void Add(string[] url, string filePath, string md5, int size, int load, bool tagFileMd5, LoadCallback onLoadOver, LoadProcessCallback process)
        {
            Add(url, filePath, md5, size, load, tagFileMd5, onLoadOver, process, false);
        }

        /// <summary>
        /// A request for a filePath already being handled is merged: its callbacks join the running
        /// task or the queued normal task, and nothing new is queued.
        /// </summary>
        public void Add(string[] url, string filePath, string md5, int size, int load, bool tagFileMd5, LoadCallback onLoadOver, LoadProcessCallback process, bool issilent)
        {
            LoaderTaskStart task = null;
            if (!string.IsNullOrEmpty(filePath))
            {
                foreach (var t in m_WorkLoaders)
                {
                    if (t.task.filePath.Equals(filePath))
                    {
                        if (onLoadOver != null)
                            t.task.onLoadOver += onLoadOver;
                        if (process != null)
                            t.task.onProcess += process;
                        return;
                    }
                }

                foreach (var t in m_Tasks)
                {
                    if (t.filePath.Equals(filePath))
                    {
                        if (onLoadOver != null)
                            t.onLoadOver += onLoadOver;
                        if (process != null)
                            t.onProcess += process;
                        return;
                    }
                }

                // A non-silent request for a path waiting in the silent queue takes that task
                // over: it is removed, made non-silent and passed to AddOneTask below.
                if (issilent == false)
                {
                    for (int i = 0; i < m_SilentTasks.Count; i++)
                    {
                        // task is set on every pass, so when no path matches it ends up holding
                        // the last silent task, still isSilent, and the check below builds a new
                        // task.
                        task = m_SilentTasks[i];
                        if (task.filePath.Equals(filePath))
                        {
                            if (onLoadOver != null)
                                task.onLoadOver += onLoadOver;
                            if (process != null)
                                task.onProcess += process;
                            m_SilentTasks.RemoveAt(i);
                            task.isSilent = false;
                            break;
                        }
                    }
                }
            }

            // A null or empty filePath always reaches this point with task null, so such calls are
            // never merged with others.
            if (task == null || task.isSilent)
            {
                task = new LoaderTaskStart()
                {
                    url = url,
                    filePath = filePath,
                    md5 = md5,
                    size = size,
                    load = load,
                    tagFileMd5 = tagFileMd5,
                    isSilent = issilent
                };
                if (onLoadOver != null)
                    task.onLoadOver += onLoadOver;
                if (process != null)
                    task.onProcess += process;
            }

            AddOneTask(task);
        }

        /// <summary>
        /// Gives the task to the last free loader, or queues it by isSilent when all loaders are
        /// busy.
        /// </summary>
        private void AddOneTask(LoaderTaskStart task)
        {
            // Each task gets the shared temp folder before it starts or is queued.
            task.fileTempDirPath = tempDirPath;
            if (m_FreeLoaders.Count > 0)
            {
                WebLoaderStart loader = m_FreeLoaders[m_FreeLoaders.Count - 1];
                m_FreeLoaders.RemoveAt(m_FreeLoaders.Count - 1);
                loader.StartLoad(task);
                m_WorkLoaders.Add(loader);
            }
            else
            {
                if (task.isSilent)
                {
                    m_SilentTasks.Add(task);
                }
                else
                {
                    m_Tasks.Add(task);
                }
            }
        }

        /// <summary>
        /// Empties both waiting queues; loaders that are already running finish their tasks and
        /// then find nothing to take.
        /// </summary>
        public static void Clear()
        {
            if (WebLoaderManagerStart.Instance == null)
                return;
            WebLoaderManagerStart.Instance.ToClear();
        }

        private void ToClear()
        {
            m_SilentTasks.Clear();
            m_Tasks.Clear();
        }
    }

    public enum LoadRouterType
    {
        Streaming,
        Sandbox,
        Web
    }

    public struct AssetsRouteInfo
    {
        public int size;
        public string md5;
        public string[] webUrl;
        public string sandboxPath;
        public int load;
        public bool isZip;
    }

    public enum EUpdateType
    {
        None,
        Tips,
        Force,
    }

    /// <summary>
    /// WebLoaderStart passes data to the task only from a memory download; file downloads and 404
    /// results pass null.
    /// </summary>
    public delegate void LoadCallback(bool isOk, byte[] data, LoaderTaskStart task, string[] url);
    public delegate void LoadProcessCallback(float rate, float speed);

    /// <summary>
    /// rate is loaded bytes over total bytes and speed is bytes per millisecond; OnUnZipProgress
    /// sends only rate, with the other values 0.
    /// </summary>
    public delegate void TotalProcess(float rate, float speed, long totalSize, long loadSize);
    public delegate void TotalFinish(bool isOk);
}
