/*
 * Builds paths for cached message files under the persistent data folder and writes text lines to
 * files. The path helpers join a folder and a name with "/" and append the .pmd extension. They
 * all reuse one static StringBuilder that is cleared at the start of each call. The write helpers
 * create the parent directory first, then append or overwrite in UTF-8. They log any exception
 * rather than throwing it.
 */
using System;
using System.Text;
using System.IO;
using UnityEngine;
using System.Collections.Generic;

public class FileUtils
{
    private static StringBuilder builder = new StringBuilder();

    public static readonly int CatchMsgMaxLine = 10000;

    public static readonly int CatchMsgMaxFileCount = 10000;

    public static readonly string CatchMsgFolder = Application.persistentDataPath + "/MsgCatch/";

    /// <summary>
    /// Not assigned in this class, and GetMsgFolderPath uses it as its base. It must be set before
    /// that call; if it is still null, the result starts with "/".
    /// </summary>
    public static string CatchMsgFolderCurrent;

    public static readonly string MenuName = "menu";

    public static readonly string LatestMsgFile = "LatestMsg";

    public static readonly string FileExtension = ".pmd";

    public static readonly System.Text.Encoding Encoding = System.Text.Encoding.UTF8;

    /// <summary>
    /// The recording file lives in the same MsgCatch folder as CatchMsgFolder.
    /// </summary>
    public static readonly string RecordFilePath = Application.persistentDataPath + "/MsgCatch/record.amr";

    public static readonly string GreditFolderName = "Gredit";
    public static readonly string GreditMsgExtension = ".pmd";
    public static readonly string GreditMsgSearchExtension = "*.pmd";
    public static readonly string CatchSettingFolder = Application.persistentDataPath + "/SettingCatch";

    public static string GetMsgFolderPath(string folder)
    {
        // Clearing is required because the builder is shared, and leftover text from the previous
        // path would otherwise be prefixed.
        builder.Clear();
        builder.Append(CatchMsgFolderCurrent);
        builder.Append("/");
        builder.Append(folder);
        return builder.ToString();
    }

    /// <summary>
    /// For example, "dir" yields "dir/LatestMsg.pmd".
    /// </summary>
    public static string GetFolderLatest(string folderPath)
    {
        builder.Clear();
        builder.Append(folderPath);
        builder.Append("/");
        builder.Append(LatestMsgFile);
        builder.Append(FileExtension);
        return builder.ToString();
    }
    public static string GetFolderMenu(string folderPath)
    {
        builder.Clear();
        builder.Append(folderPath);
        builder.Append("/");
        builder.Append(MenuName);
        builder.Append(FileExtension);
        return builder.ToString();
    }
    /// <summary>
    /// For example, ("a/b", "x") yields "a/b/x.pmd"; the file name is passed without an extension.
    /// </summary>
    public static string GetFolderFile(string folderPath, string file)
    {
        builder.Clear();
        builder.Append(folderPath);
        builder.Append("/");
        builder.Append(file);
        builder.Append(FileExtension);
        return builder.ToString();
    }

    public static void AppendLineToFile(string filePath, string line)
    {
        try
        {
            FileInfo info = new FileInfo(filePath);//获取文件信息
            if (!info.Directory.Exists)//判断文件夹是否存在
            {
                info.Directory.Create();//创建文件夹
            }
            // In append mode, a missing file is created, and each call adds the line followed by a
            // newline.
            using (StreamWriter sw = new StreamWriter(filePath, true, Encoding))//true为追加 false为新建文件
            {
                sw.WriteLine(line);//添加新内容
            }
        }
        catch (Exception e)
        {
            // Failures such as an invalid path or denied access end here, so the caller never sees
            // an exception.
            Log.Error(e.ToString());
        }

    }


    /// <summary>
    /// 将IEnumerable写入文件
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="lines"></param>
    public static void WriteFileLines(string filePath, IEnumerable<string> lines)
    {
        try
        {
            FileInfo info = new FileInfo(filePath);//获取文件信息
            if (!info.Directory.Exists)//判断文件夹是否存在
            {
                info.Directory.Create();//创建文件夹
            }
            // Any existing content is replaced, and an empty sequence leaves an empty file.
            File.WriteAllLines(filePath, lines, Encoding);
        }
        catch (Exception e)
        {
            Log.Error(e.ToString());
        }

    }
}
