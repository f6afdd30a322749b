/*
 * Describes one download and routes its results. ExecLoadOver hands the outcome, the data, the
 * task itself and its URLs to onLoadOver, and ExecProcess forwards progress; an unset callback is
 * skipped. Only the file name of filePath enters FileTempMd5Path, so the temp file sits directly
 * in fileTempDirPath.
 */
using System.IO;

namespace Fennetro.Resource
{
    /// <summary>
    /// One download: where from, where to, and who to tell.
    /// </summary>
    public class LoaderTaskStart
    {
        public string[] url;
        public string filePath;
        public string md5;
        public int size;
        public int load;
        public bool tagFileMd5;
        public bool isSilent;
        public bool isGroup;
        public bool isZip;
        public string fileTempDirPath;
        public LoadCallback onLoadOver;
        public LoadProcessCallback onProcess;

        //下载中的临时文件（带md5）
        public string FileTempMd5Path => fileTempDirPath + "/" + AssetsHelperInit.CombineAssetMd5Path(Path.GetFileName(filePath), md5);

        public void ExecLoadOver(bool isOk, byte[] data)
        {
            onLoadOver?.Invoke(isOk, data, this, url);
        }

        public void ExecProcess(float rate, float speed)
        {
            onProcess?.Invoke(rate, speed);
        }
    }
}
