/*
 * Persists objects with BinaryFormatter. SaveToLocal creates or truncates the file and serializes
 * the object into it. ReadFromLocal deserializes the object back and returns default(T) when the
 * file does not exist. ToFileStream leaves its stream open for the caller to close. FileStreamTo
 * closes the stream itself, which is why ReadFromLocal passes it a freshly opened stream and does
 * not close it.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public class FileHelper
{
    /// <summary>
    /// 保存到文件
    /// </summary>
    /// <param name="data">对象</param>
    /// <param name="path">文件路径</param>
    public static void SaveToLocal<T>(T data, string path)
    {
        UnityEngine.Debug.Log("<color=green>SaveToLocal type.GetType() path:" + path + " </color>");
        // FileMode.Create overwrites any existing file. If the directory is missing, this throws
        // before the try, so there is no stream to close.
        FileStream fs = new FileStream(path, FileMode.Create);
        try
        {
            fs = ToFileStream(data, fs);
        }
        finally
        {
            fs.Close();
            fs.Dispose();
        }
    }


    /// <summary>
    /// 从文件读取
    /// </summary>
    /// <param name="path">文件路径</param>
    /// <returns>类型</returns>
    public static T ReadFromLocal<T>(string path)
    {
        if (!File.Exists(path))
        {
            return default(T);
        }
        T data = FileStreamTo<T>(new FileStream(path, FileMode.Open));
        UnityEngine.Debug.Log("ReadFromLocal Success!" + path);
        return data;
    }

    /// <summary>
    /// 将对象序列化写入文件流
    /// </summary>
    /// <param name="data">对象</param>
    /// <param name="fs">文件流</param>
    /// <returns>写入后的文件流</returns>
    public static FileStream ToFileStream<T>(T data, FileStream fs)
    {
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Serialize(fs, data);
        return fs;
    }
    /// <summary>
    /// 从文件流反序列化对象并关闭文件流
    /// </summary>
    /// <returns>类</returns>
    /// <param name="fs">文件流</param>
    public static T FileStreamTo<T>(FileStream fs)
    {
        BinaryFormatter formatter = new BinaryFormatter();
        T res;
        try
        {
            // If the stored object is not a T, the cast throws, but the finally block still closes
            // the stream.
            res = (T)formatter.Deserialize(fs);
        }
        finally
        {
            fs.Close();
            fs.Dispose();
        }
        return res;
    }
}
