/*
 * Writes the asset meta table to a binary file and reads it back in three ways: from a byte array,
 * from a whole file loaded at once, or from a file read through a 64 KB window that is refilled as
 * parsing advances. All readers expect the layout SaveMetaConfig produces: an int count, then for
 * each item two ints, three UTF-8 strings, and two counted string lists. A null or empty list is
 * written as count zero and read back as unassigned, so a round trip does not tell the two apart.
 */
using Fennetro.Resource;
using UnityEngine;
using System.IO;
using System.Linq;

public class EffectBytesHelperStart
{
    /// <summary>
    /// Size of the read window in ReadMetaSubConfig; TryResetRead refills it once 1024 or fewer
    /// bytes remain past the read position.
    /// </summary>
    const int Buffer_maxLen = 65536;
    /// <summary>
    /// Serializes every item in list order, then overwrites the file at path through CreateFile.
    /// </summary>
    public static void SaveMetaConfig(AssetsMetaConfig config, string path)
    {
        var ms = new Effect_MemoryStream();
        var items = config.files;
        int count = items.Count;
        ms.WriteInt(count);
        for (int i = 0; i < count; ++i)
        {
            AssetsMetaItem item = items[i];
            ms.WriteInt(item.load);
            ms.WriteInt(item.size);
            ms.WriteUTF8String(item.file);
            ms.WriteUTF8String(item.bundleName);
            ms.WriteUTF8String(item.md5);

            if (item.res != null && item.res.Length != 0)
            {
                int resCnt = item.res.Length;
                ms.WriteInt(resCnt);
                for (int j = 0; j < resCnt; ++j)
                {
                    ms.WriteUTF8String(item.res[j]);
                }
            }
	        else
		    {
                ms.WriteInt(0);
            }

            if (item.dependencies != null && item.dependencies.Length != 0)
            {
                int depCnt = item.dependencies.Length;
                ms.WriteInt(depCnt);
                for (int j = 0; j < depCnt; ++j)
                {
                    ms.WriteUTF8String(item.dependencies[j]);
                }
            }
            else
            {
                ms.WriteInt(0);
            }
        }
        CreateFile(path, ms.ToArray());
    }
    /// <summary>
    /// 从文本文件中读取字符串
    /// </summary>
    /// <param name="path">文件路径</param>
    /// <returns>从文本文件中读取的字符串，以便反序列化</returns>
    public static AssetsMetaConfig ReadMetaSubConfig(string path){
        // Parses the same layout as ReadMetaConfig but keeps only one 64 KB slice of the file in
        // memory. After each count or string it calls TryResetRead, so the window moves forward
        // before reading can run past its end.
        var metaConfig = new AssetsMetaConfig();
        //每次读取64k（buffer大小）
        byte[] buffer = new byte[Buffer_maxLen];
        var ms = new Effect_MemoryStream(buffer);
        // File offset at which the current buffer window starts.
        long curOffset = 0;
        using (FileStream fs = File.OpenRead(path))
        {
            fs.Seek(curOffset, SeekOrigin.Begin);
            fs.Read(buffer, 0, buffer.Length);
            var count = ms.ReadInt();
            var depCount = 0;
            var resCount = 0;
            for (var i = 0; i < count; i++)
            {
                var item = new AssetsMetaItem()
                {
                    load = ms.ReadInt(),
                    size = ms.ReadInt(),
                    file = ms.ReadUTF8String(),
                    bundleName = ms.ReadUTF8String(),
                    md5 = ms.ReadUTF8String(),
                };
                resCount = ms.ReadInt();
                //每1024判断一次，确保剩余数据至少比刚才数据多1024
                curOffset = TryResetRead(buffer, ms, fs, curOffset);
                if (resCount > 0)
                {
                    var res = new string[resCount];
                    for (int j = 0; j < resCount; j++)
                    {
                        res[j] = ms.ReadUTF8String();
                        //每1024判断一次，确保剩余数据至少比刚才数据多1024
                        curOffset = TryResetRead(buffer, ms, fs, curOffset);
                    }
                    item.res = res;
                }

                depCount = ms.ReadInt();
                if (depCount > 0)
                {
                    var deps = new string[depCount];
                    for (int j = 0; j < depCount; j++)
                    {
                        deps[j] = ms.ReadUTF8String();
                        //每1024判断一次，确保剩余数据至少比刚才数据多1024
                        curOffset = TryResetRead(buffer, ms, fs, curOffset);
                    }
                    item.dependencies = deps;
                }

                metaConfig.files.Add(item);

                //每1024判断一次，确保剩余数据至少比刚才数据多1024
                curOffset = TryResetRead(buffer, ms, fs, curOffset);
            }
        }
        return metaConfig;
    }
    /// <summary>
    /// 每1024判断一次，确保剩余数据至少比刚才数据多1024
    /// 当快要读取到当前批次缓存尽头时进行缓存替换
    /// </summary>
    /// <param name="buffer">缓存区容器</param>
    /// <param name="ms">内存</param>
    /// <param name="stream">文件流</param>
    /// <param name="curOffset">文件流相对开头索引</param>
    /// <returns></returns>
    private static long TryResetRead(byte[] buffer, Effect_MemoryStream ms, FileStream stream, long curOffset)
    {
        // When 1024 bytes or fewer remain past ms.Position, this adds the position to curOffset,
        // seeks there and reloads the buffer from the file. For example, at position 64600 with
        // offset 0, 936 bytes remain, so the next window starts at file offset 64600. The offset
        // stays correct only if ResetRead makes reading restart at buffer index 0.
        if (Buffer_maxLen - ms.Position <= 1024)
        {
            curOffset += ms.Position;
            stream.Seek(curOffset, SeekOrigin.Begin);
            var readLen = stream.Read(buffer, 0, buffer.Length);
            ms.ResetRead(readLen);
        }
        return curOffset;
    }

    /// <summary>
    /// Loads the whole file into memory before parsing, unlike ReadMetaSubConfig.
    /// </summary>
    public static AssetsMetaConfig ReadMetaConfig(string path)
    {
        var data = File.ReadAllBytes(path);
        return ReadMetaConfig(data);
    }

    /// <summary>
    /// Parses in-memory bytes in the layout written by SaveMetaConfig; a zero count for res or
    /// dependencies leaves that field unassigned.
    /// </summary>
    public static AssetsMetaConfig ReadMetaConfig(byte[] bytes)
    {
        var metaConfig = new AssetsMetaConfig();
        var ms = new Effect_MemoryStream(bytes);
        var count = ms.ReadInt();
        var depCount = 0;
        var resCount = 0;
        for (var i = 0; i < count; i++)
        {
            var item = new AssetsMetaItem()
            {
                load = ms.ReadInt(),
                size = ms.ReadInt(),
                file = ms.ReadUTF8String(),
                bundleName = ms.ReadUTF8String(),
                md5 = ms.ReadUTF8String(),
            };
            resCount = ms.ReadInt();
            if (resCount > 0)
            {
                var res = new string[resCount];
                for (int j = 0; j < resCount; j++)
                {
                    res[j] = ms.ReadUTF8String();
                }
                item.res = res;
            }

            depCount = ms.ReadInt();
            if (depCount > 0)
            {
                var deps = new string[depCount];
                for (int j = 0; j < depCount; j++)
                {
                    deps[j] = ms.ReadUTF8String();
                }
                item.dependencies = deps;
            }

            metaConfig.files.Add(item);
        }
        return metaConfig;
    }
    private static void CreateFile(string filePath, byte[] buffer)
    {
        // FileMode.Create truncates an existing file, so the meta file is fully replaced rather
        // than partly overwritten.
        using (FileStream fsWrite = new FileStream(filePath, FileMode.Create))
        {
            fsWrite.Write(buffer, 0, buffer.Length);
            fsWrite.Close();
            fsWrite.Dispose();
        }
    }
}
