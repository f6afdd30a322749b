/*
 * Downloads one task at a time over HTTP for the manager's pool. StartLoad skips the request when
 * the target file exists, finishes from a temp file that is already complete, or resumes a partial
 * one with a Range header; the response then arrives asynchronously in OnRecv. OnRecv streams the
 * body either into the temp file, which is then unzipped or moved onto filePath, or into a memory
 * buffer. Each path ends in OnLoadOver, which waits 300 ms and retries with the next url, or, on
 * success or after the last retry, notifies the task and frees the loader through the manager.
 */
using System;
using System.IO;
using System.Net;
using UnityEngine;
namespace Fennetro.Resource
{
    public class WebLoaderStart
    {
        /// <summary>
        /// StartLoad replaces this task, and the manager reads it while the loader is in its work
        /// list.
        /// </summary>
        public LoaderTaskStart task;
        private string fileDir = string.Empty;

        /// <summary>
        /// Set from the current response's Content-Length, so on a resumed download it counts only
        /// the missing bytes; TempDownloadCopyToTempLocal sets it to the temp file size instead.
        /// </summary>
        public int totalBytes;
        public int loadedBytes;
        public float speed;
        public float process;
        public DateTime preRecvTime;
        /// <summary>
        /// preloadBytes and preRecvTime mark the last progress report, and speed is bytes per
        /// millisecond since then.
        /// </summary>
        public int preloadBytes;
        public bool isOK;
        /// <summary>
        /// retryCount also picks the url: attempt n uses url[n % url.Length].
        /// </summary>
        internal int retryCount;
        internal HttpWebRequest request;

        /// <summary>
        /// A 64 KiB read buffer that this loader reuses for every file download.
        /// </summary>
        private byte[] m_Buffer;
        private WebLoaderManagerStart m_Mgr;
        /// <summary>
        /// Bytes already in the temp file when this attempt began; the request asks for the range
        /// from here on.
        /// </summary>
        private long startPos;
        private FileStream fs;

        public WebLoaderStart(WebLoaderManagerStart mgr)
        {
            m_Mgr = mgr;
            m_Buffer = new byte[65536];
        }

        private string TaskUrls()
        {
            if (task == null || task.url == null)
            {
                return string.Empty;
            }
            return string.Join("|", task.url);
        }

        /// <summary>
        /// Picks the url the same way as StartLoad, but returns an empty string instead of failing
        /// when there is no task or url.
        /// </summary>
        private string CurrentUrl()
        {
            if (task == null || task.url == null || task.url.Length == 0)
            {
                return string.Empty;
            }
            return task.url[retryCount % task.url.Length];
        }

        /// <summary>
        /// -1 means no path or no file and -2 means the length could not be read, so a report can
        /// tell both apart from a real length.
        /// </summary>
        private long GetFileLength(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return -1;
            }
            try
            {
                return new FileInfo(path).Length;
            }
            catch
            {
                return -2;
            }
        }

        /// <summary>
        /// Builds one line with the task, the counters, both file lengths and the urls, logs it as
        /// an error and sends it as a CDNErr report.
        /// </summary>
        private void ReportDownloadState(string tag, string err)
        {
            string content = "[WebLoaderStart] " + tag +
                             " err:" + err +
                             " file:" + task?.filePath +
                             " temp:" + task?.FileTempMd5Path +
                             " " + string.Format("loaded:{0} total:{1} start:{2} retry:{3}/{4} ", loadedBytes, totalBytes, startPos, retryCount, WebLoaderManagerStart.maxRetryCount) +
                             string.Format("taskSize:{0} load:{1} isZip:{2} ", task?.size, task?.load, task?.isZip) +
                             string.Format("tempLen:{0} fileLen:{1} curUrl:{2} url:{3}", GetFileLength(task?.FileTempMd5Path), GetFileLength(task?.filePath), CurrentUrl(), TaskUrls());
            Debug.LogError(content);
            Singleton<ReportManagerStart>.Instance.SendReport(GameSendType.CDNErr, content);
        }

        /// <summary>
        /// needretrycountreset is false only for retries from OnLoadOver, so retryCount keeps
        /// advancing to the next url.
        /// </summary>
        public void StartLoad(LoaderTaskStart task, bool needretrycountreset = true)
        {
            loadedBytes = 0;
            process = 0f;
            preloadBytes = 0;
            if (needretrycountreset)
            {
                retryCount = 0;
            }
            this.task = task;
            this.isOK = true;
            startPos = 0;

            // An existing final file counts as done at once, with no request: OnProcess(0), then
            // success with null data.
            if (!string.IsNullOrEmpty(task.filePath))
            {
                if (File.Exists(task.filePath))
                {
                    this.totalBytes = (int)startPos;
                    OnProcess(this.totalBytes);
                    this.OnLoadOver(true, null);
                    return;
                }

                // Stored so that DownloadToFile can create the folder before writing.
                this.fileDir = Path.GetDirectoryName(task.filePath);

                // Resuming needs a known size: with task.size 0 the temp file is not examined and
                // startPos stays 0.
                if (task.size > 0 && File.Exists(task.FileTempMd5Path))
                {
                    try
                    {
                        this.fs = File.OpenRead(task.FileTempMd5Path);
                        this.startPos = this.fs.Length;
                        this.FSClose();
                        // Example: with size 1000, a 1000-byte temp file finishes without a
                        // request, 400 bytes resumes from byte 400, and 1200 bytes deletes the
                        // file and starts over.
                        if (this.startPos == task.size)
                        {
                            TempDownloadCopyToTempLocal();
                            return;
                        }
                        else if (this.startPos > this.task.size)
                        {
                            Debug.Log("[UpWebLoader] Download file error > size " + task.FileTempMd5Path);
                            File.Delete(task.FileTempMd5Path);
                            this.startPos = 0;
                        }
                    }
                    catch (Exception e)
                    {
                        // The temp file could not be read; after reporting, the request below
                        // still goes out with whatever startPos was reached.
                        this.FSClose();
                        Debug.LogWarning("[UpWebLoader] StartLoad open FileTempMd5Path error:" + e.ToString());
                        ReportDownloadState("StartLoadTempFileErr", e.Message);
                    }
                }
            }
            else
            {
                if (task.url != null && task.url.Length > 0)
                {
                    Debug.Log("StartLoad Download filePath is Null! url=" + string.Join(",", task.url));
                }
            }

            // The first speed report is measured from here, so it includes connection time.
            this.preRecvTime = DateTime.UtcNow;

            // At least one url is required, since this line is outside the try; with two urls,
            // attempts 0, 1 and 2 use url[0], url[1] and url[0].
            string url = task.url[retryCount % task.url.Length];

            if (retryCount != 0)
            {
                Debug.Log(string.Format("[WebLoader] ==== startLoad：{0}  重试次数：{1}", url, retryCount));
            }
                
            try
            {
                request = WebRequest.CreateHttp(url);
                request.KeepAlive = false;
                request.Timeout = 10000;
                request.Method = "Get";

                if (startPos > 0)
                {
                    // Asks only for the bytes from startPos on, so the response's Content-Length
                    // covers just that remainder.
                    request.AddRange((int)startPos);
                }
                request.ContentType = "application/octet-stream";
                
                // Timeout holds only for synchronous requests, so the wait for the response gets it
                // here: TimeoutCallback aborts the request once it has passed.
                IAsyncResult result = request.BeginGetResponse(OnRecv, null);
                System.Threading.ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, TimeoutCallback, request, request.Timeout, true);
            }
            catch (WebException ex)
            {
                // A request that cannot be started fails synchronously, so the retry in
                // OnLoadOver, with its 300 ms sleep, runs on the thread that called StartLoad.
                Debug.Log("[Http] Request Message WebException:\n" + ex.Message);
                Debug.Log(string.Format("[Http] Request Status WebException:\n{0}", ex.Status));
                ReportDownloadState("StartLoadWebException", string.Format("{0} Status:{1} curUrl:{2}", ex.Message, ex.Status, url));
                this.OnLoadOver(false, null);
            }
            catch (Exception e)
            {
                Debug.Log("[Http] request error:" + e.ToString());
                Debug.Log("[Http] Request Source Error:\n" + e.Source);
                Debug.Log("[Http] Request Message Error:\n" + e.Message);
                ReportDownloadState("StartLoadException", e.Message + " Source:" + e.Source + " curUrl:" + url);
                this.OnLoadOver(false, null);
            }
        }

        /// <summary>
        /// Flushes and closes the stream opened in StartLoad; a second call does nothing because fs
        /// is then null.
        /// </summary>
        public void FSClose()
        {
            if (this.fs == null)
                return;
            this.fs.Flush();
            this.fs.Close();
            this.fs = null;
        }

        /// <summary>
        /// Completes a download whose temp file already holds task.size bytes: a zip is extracted
        /// into filePath's folder, with progress sent to OnUnZipProgress, and the temp file is
        /// deleted; any other file replaces filePath.
        /// </summary>
        private void TempDownloadCopyToTempLocal()
        {
            if (task.isZip)
            {
                string unzipFileDir = Path.GetDirectoryName(task.filePath);
                ZipHelper.UnZip(task.FileTempMd5Path, unzipFileDir, "", true, m_Mgr.OnUnZipProgress);
                File.Delete(task.FileTempMd5Path);
            }
            else
            {
                if (File.Exists(task.filePath))
                {
                    File.Delete(task.filePath);
                }
                File.Move(task.FileTempMd5Path, task.filePath);
            }
            // Reports the whole temp size as received: a group gets all task.size bytes, while
            // per-task progress stays at 0 because loadedBytes is 0.
            this.totalBytes = (int)startPos;
            OnProcess(this.totalBytes);
            this.OnLoadOver(true, null);
        }

        private void TimeoutCallback(object state, bool timedOut)
        {
            var req = state as HttpWebRequest;
            if (req != null)
            {
                // timedOut is false when the response arrived before request.Timeout, and then
                // there is nothing to do.
                if (timedOut)
                {
                    // Abort ends the pending response with an error, and OnRecv retries or fails it.
                    req.Abort();
                    Debug.Log(string.Format("TimeOut state: {0}, timeOut: {1}", state, timedOut));
                }
            }
        }

        /// <summary>
        /// With maxRetryCount 5, failures at retryCount 0 through 4 retry and a failure at 5 is
        /// final, so a task gets up to six attempts.
        /// </summary>
        private void OnLoadOver(bool isOk, byte[] data)
        {
            this.isOK = isOk;

            if (isOk || retryCount >= WebLoaderManagerStart.maxRetryCount)
            {
                // On the final outcome the task is told first, then the manager frees or reuses
                // this loader.
                this.request = null;
                this.task.ExecLoadOver(isOk, data);
                this.m_Mgr.OnOneWorkLoaderFree(this);
            }
            else
            {
                retryCount++;
                // The sleep blocks the thread that reported the failure, and the retry calls
                // StartLoad again from inside this call.
                System.Threading.Thread.Sleep(300);
                StartLoad(task, false);
            }
        }

        /// <summary>
        /// osize is the number of bytes just received; the group gets every call, while the task's
        /// own progress is throttled like the manager's, needing at least 0.001 more and 16 ms
        /// since the last report.
        /// </summary>
        public void OnProcess(int osize)
        {
            if (task.isGroup)
            {
                m_Mgr.OnGroupLoaderProcess(osize);
            }
            float process = (float)this.loadedBytes / this.totalBytes;
            if (process - this.process < 0.001f)
            {
                return;
            }
            double deltaMilliSecs = (DateTime.UtcNow - this.preRecvTime).TotalMilliseconds;
            if (deltaMilliSecs < 16)
            {
                return;
            }
            this.process = process;
            // Example: 65,536 bytes in 20 ms gives a speed of 3,276.8 bytes per millisecond.
            this.speed = (float)((this.loadedBytes - this.preloadBytes) / deltaMilliSecs);
            this.preloadBytes = this.loadedBytes;
            this.preRecvTime = DateTime.UtcNow;

            this.task.ExecProcess(process, speed);
        }

        /// <summary>
        /// Runs as the BeginGetResponse callback, also after TimeoutCallback aborts the request; in
        /// that case EndGetResponse throws into the catch below.
        /// </summary>
        public void OnRecv(IAsyncResult asynchronousResult)
        {
            try
            {
                using (WebResponse response = request.EndGetResponse(asynchronousResult))
                {
                    // For a ranged request this is the remaining length, not the file size.
                    totalBytes = (int)response.ContentLength;
                    loadedBytes = 0;

                    // Only an exactly empty filePath reads into memory; any other value goes to
                    // the temp file.
                    if (task.filePath != string.Empty)
                    {
                        //Write to file
                        DownloadToFile(response);
                    }
                    else
                    {
                        //Parse to memory buffer
                        DownloadToMemory(response);
                    }
                }
            }
            catch (Exception e)
            {
                var sbEx = e.ToString();

                ReportDownloadState("OnRecv", e.Message + " Source:" + e.Source);

                // An exception whose text contains 404 ends the task as a success with null data
                // and no retry; every other failure goes through the retry path.
                if (sbEx.Contains("404"))
                {
                    OnLoadOver(true, null);
                    Debug.LogError("[WebLoader] OnRecv Exception 文件不存在 file: " + this.task.filePath
                        + " e : " + sbEx + " stack:" + e.StackTrace);
                }
                else
                {
                    this.OnLoadOver(false, null);
                    Debug.LogError("[WebLoader] OnRecv Exception file: " + this.task.filePath 
                        + " e : " + sbEx + " stack:" + e.StackTrace);
                }
            }
        }

        /// <summary>
        /// Appends the body to the temp file at startPos, and after a full read unzips or moves the
        /// file onto filePath.
        /// </summary>
        public void DownloadToFile(WebResponse response)
        {
            // The local keeps naming this download in the logs after OnLoadOver, even if the
            // manager has by then handed the loader another task.
            var task = this.task;
            
            if (!Directory.Exists(fileDir))
            {
                Directory.CreateDirectory(fileDir);
            }

            try
            {
                using (FileStream fs = new FileStream(task.FileTempMd5Path, FileMode.OpenOrCreate))
                {
                    // The file was just opened at position 0, so seeking from Current lands at
                    // startPos and the new bytes follow the existing ones.
                    fs.Seek(startPos, SeekOrigin.Current);
                    int preSize = 0;
                    using (Stream httpStream = response.GetResponseStream())
                    {
                        do
                        {
                            // Never asks for more than is left: with 100,000 bytes remaining, the
                            // reads go 65,536 and then 34,464.
                            int copySize = m_Buffer.Length;
                            if (copySize > totalBytes - loadedBytes)
                            {
                                copySize = totalBytes - loadedBytes;
                            }
                            copySize = httpStream.Read(m_Buffer, 0, copySize);
                            fs.Write(m_Buffer, 0, copySize);
                            loadedBytes += copySize;

                            // An unchanged total means Read returned 0 and the stream ended early,
                            // so the check below treats the file as incomplete; a zero-length body
                            // also breaks here and still counts as complete.
                            if (preSize == loadedBytes)
                            {
                                break;
                            }

                            preSize = loadedBytes;

                            OnProcess(copySize);
                        } while (loadedBytes < totalBytes);
                    }
                    fs.Flush();
                    fs.Close();
                }

                response.Dispose();

                // On success the temp file is used up: zips are extracted and deleted, and other
                // files are moved over any existing filePath.
                if (loadedBytes >= totalBytes)
                {
                    if (task.isZip)
                    {
                        string unzipFileDir = Path.GetDirectoryName(task.filePath);
                        ZipHelper.UnZip(task.FileTempMd5Path, unzipFileDir, "", true, m_Mgr.OnUnZipProgress);
                        File.Delete(task.FileTempMd5Path);
                    }
                    else
                    {
                        if (File.Exists(task.filePath))
                        {
                            File.Delete(task.filePath);
                        }
                        File.Move(task.FileTempMd5Path, task.filePath);
                    }

                    this.OnLoadOver(true, null);
                }
                else
                {
                    // The partial temp file is kept, so the retry measures it and resumes with a
                    // Range request, provided task.size is above 0.
                    ReportDownloadState("DownloadToFileIncomplete", "loadedBytes < totalBytes");
                    this.OnLoadOver(false, null);
                }
            }
            catch (Exception e)
            {
                // OnLoadOver may already have retried by the time the lines below log the file
                // lengths.
                ReportDownloadState("DownloadToFileException", e.Message + " Source:" + e.Source);
                this.OnLoadOver(false, null);
                Debug.Log("[WebLoader] DownloadToFile Exception " + task.filePath + " err:" + e.ToString());
                if (File.Exists(task.FileTempMd5Path))
                {
                    Debug.Log(string.Format("[WebLoader] DownloadToFile Exception  {0} Length: {1}", task.FileTempMd5Path, new FileInfo(task.FileTempMd5Path).Length));
                }
                if (File.Exists(task.filePath))
                {
                    Debug.Log(string.Format("[WebLoader] DownloadToFile Exception  {0} Length: {1}", task.filePath, new FileInfo(task.filePath).Length));
                }
            }
        }

        /// <summary>
        /// startPos is 0 here because resuming needs a filePath, so the buffer, sized from
        /// Content-Length, holds the whole body.
        /// </summary>
        public void DownloadToMemory(WebResponse response)
        {
            int recvSize = 0;
            var task = this.task;

            var fileBuffer = new byte[totalBytes];
            var rstream = response.GetResponseStream();
            while (loadedBytes < totalBytes)
            {
                recvSize = rstream.Read(fileBuffer, loadedBytes, totalBytes - loadedBytes);

                // A read of 0 before the buffer is full means the body was cut short, and the
                // attempt fails into the retry path.
                if (recvSize <= 0)
                {
                    response.Dispose();
                    this.OnLoadOver(false, null);
                    return;
                }

                loadedBytes += recvSize;

                OnProcess(recvSize);
            }

            response.Dispose();

            this.OnLoadOver(true, fileBuffer);
        }
    }
}
