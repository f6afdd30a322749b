/*
 * Provides static helpers for the asset update startup flow: formatting sizes and speeds for
 * display, reading and writing local files, computing and comparing file MD5 hashes, parsing the
 * binary asset meta table, and deciding whether packaged streaming assets must be copied into the
 * sandbox. Most file helpers check for the file first and return an empty or null result, or do
 * nothing, when it is absent. Error handling differs: CopyFile, MoveFile and FileToByteArray log
 * exceptions, while WriteBundleMd5, CheckFileMD5 and GetFileMD5 rethrow them wrapped.
 * IsNeedCopyStreaming calls GetBundleFromFile as its fallback check for the code bundle.
 */
using Fennetro.Resource;
using System;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using Debug = UnityEngine.Debug;
using System.Security.Cryptography;

public static class AssetsHelperInit
{
	/// <summary>
	/// Picks the unit by thresholds of 1024 and 1048576 bytes and prints one decimal: 1536 gives
	/// "1.5KB", 3145728 gives "3.0MB", and 500 gives "500.0B".
	/// </summary>
	public static string FormatFileSize(long pFileSize)
	{
		string result = "";
		if (pFileSize >= 1024 * 1024)//大于1mb
		{
			result = string.Format("{0:F1}MB", pFileSize / 1024f / 1024f);
		}
		else if (pFileSize >= 1024)
		{
			result = string.Format("{0:F1}KB", (pFileSize / 1024f));
		}
		else
		{
			result = string.Format("{0:F1}B", pFileSize);
		}
		return result;
	}

	/// <summary>
	/// Treats speed as KB per second and switches to MB only above 1024, so 2048 gives "2.00MB/S"
	/// while exactly 1024 stays "1024.0KB/S".
	/// </summary>
	public static string GetLoadSpeed(float speed)
	{
		string result = "";
		if (speed > 1024.0f)
		{
			result = (speed / 1024.0f).ToString("F2") + "MB/S";
		}
		else
		{
			result = speed.ToString("F1") + "KB/S";
		}

		return result;
	}

	/// <summary>
	/// Returns true exactly when a file exists at filePath.
	/// </summary>
	public static bool CheckLocalBundleFine(string filePath, string verMd5, int verLength)
	{
		if(File.Exists(filePath))
		{
			return true;
		}

		return false;
	}

	public static byte[] StringToBytes_ASCII(string str)
	{
		// Null or empty input yields an empty array rather than null, so WriteBundleMd5 can write
		// the result without a further check.
		if(string.IsNullOrEmpty(str))
		{
			return new byte[0];
		}
		return Encoding.ASCII.GetBytes(str);
	}

	/// <summary>
	/// Appends the MD5 text as ASCII bytes after the file's last byte. A missing file is skipped
	/// silently, and any I/O failure is rethrown wrapped in a new Exception.
	/// </summary>
	public static void WriteBundleMd5(string filePath, string md5)
	{
		if(File.Exists(filePath) == false)
		{
			return;
		}
		byte[] md5Bytes = StringToBytes_ASCII(md5);
		try
		{
			using(Stream stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				stream.Seek(0, SeekOrigin.End);
				stream.Write(md5Bytes, 0, md5Bytes.Length);
			}
		}
		catch(System.Exception ex)
		{
			throw new Exception("WriteBundleMd5() fail,error:" + ex.ToString());
		}
	}

	/// <summary>
	/// Parses the binary meta table written by EffectBytesHelperStart.SaveMetaConfig. The layout is
	/// an item count, then for each item load, size, file, bundleName and md5, a resource count
	/// followed by that many strings, and a dependency count followed by that many strings.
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
			// A count of zero leaves res unassigned. This matches the writer, which writes zero
			// for both null and empty arrays.
			if (resCount > 0)
			{
				var res = new string[resCount];
				for(int j =0; j < resCount; j++)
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

	/// <summary>
	/// Builds the hashed file name: ("a.ab", "f3c") gives "a.ab_u_f3c", an empty md5 returns the
	/// file unchanged, and an empty file returns an empty string whatever md5 is.
	/// </summary>
	public static string CombineAssetMd5Path(string file, string md5)
	{
		if(!string.IsNullOrEmpty(file) && !string.IsNullOrEmpty(md5))
		{
			return file + "_u_" + md5;
		}
		else if(!string.IsNullOrEmpty(file) && string.IsNullOrEmpty(md5))
		{
			return file;
		}
		return "";
	}

	/// <summary>
	/// Returns the whole file, or null when it is missing or when reading throws; a thrown
	/// exception is logged instead of propagated.
	/// </summary>
	public static byte[] FileToByteArray(string filePath)
	{
		try
		{
			if (!File.Exists(filePath))
			{
				return null;
			}

            byte[] bytes = null;
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader bReader = new BinaryReader(fs))
                {
                    FileInfo fInfo = new FileInfo(filePath);
					long numBytes = fInfo.Length;
                    bytes = bReader.ReadBytes((int)numBytes);
                }
			}
            return bytes;
        }
		catch (System.Exception ex)
		{
            Debug.LogError(ex.ToString());
        }
		return null;
	}

	/// <summary>
	/// StreamReader decodes as UTF-8 by default and honours a byte order mark if the bytes start
	/// with one.
	/// </summary>
	public static string BytesToString_UTF8(byte[] bytes)
	{

		return new StreamReader(new MemoryStream(bytes)).ReadToEnd();
	}

	/// <summary>
	/// Extension method that replaces characters one for one: spaces become '-', commas become '.',
	/// and pipes become '^', so "a b,c|d" becomes "a-b.c^d".
	/// </summary>
	public static string Format2SeverLog(this string text)
	{
		return text.Replace(' ', '-').Replace(',', '.').Replace('|', '^');
	}

	/// <summary>
	/// Overwrites an existing destination and creates its directory first. A missing source is only
	/// logged, and copy failures are logged rather than thrown, so the caller receives no error.
	/// </summary>
	public static void CopyFile(string fromPath, string toPath)
	{
		if (!File.Exists(fromPath))
		{
			Debug.Log("<color=red>file not exist: " + fromPath + "</color>");
			return;
		}
		try
		{
			Debug.Log("<color=yellow>CopyFile : " + fromPath + " -> " + toPath + "</color>");
			var dir = Path.GetDirectoryName(toPath);

			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}

			File.Copy(fromPath, toPath, true);

		}
		catch (System.Exception ex)
		{
			Debug.Log("[AssetsHelper] AssetsHelper Exception : " + ex.ToString());
		}
	}

	public static string ReadAllText(string path)
	{
		if (!File.Exists(path))
		{
			return "";
		}

		return File.ReadAllText(path);
	}

	/// <summary>
	/// A copy is needed when the packaged ver.json exists and belongs to the Res domain, and the
	/// sandbox copy is absent, belongs to another domain, or has a lower version. For example,
	/// sandVer 5 against streamVer 6, both in Res, returns true.
	/// </summary>
	public static bool IsNeedCopyStreaming(bool existSandbox, int sandVer, int sandResId, bool existStream, int streamVer, int streamResId)
	{
		bool isNeedCopy = false;
		if (existStream && streamResId == AssetDomainDefine.domainType.Res) //包内ver.json存在，且为域名一
		{
			if (!existSandbox)
			{
				isNeedCopy = true;
			}
			else if (sandResId != AssetDomainDefine.domainType.Res)
			{
				isNeedCopy = true;
			}
			else if (sandVer < streamVer)
			{
				isNeedCopy = true;
			}
		}

		bool existCode = false;
		// Even when the versions allow skipping the copy, a code bundle missing from the sandbox
		// still forces it, so an incomplete sandbox is refilled from the package.
		if (!isNeedCopy)
		{
			string path = AssetDomain.Sandbox("data/code/il2cppscripts_0.dll.ab");
			existCode = GetBundleFromFile(ref path);
			if (!existCode) isNeedCopy = true;
		}

		Debug.Log($"============== IsNeedCpoyStreaming existSandbox :{existSandbox} sandVer:{sandVer} sandResId :{sandResId} existStream:{existStream} streamVer:{streamVer} streamResId:{streamResId}");
		Debug.Log($"============== IsNeedCpoyStreaming isNeedCopy: {isNeedCopy} domain resId:{AssetDomainDefine.domainType.Res} existCode:{existCode}");

		return isNeedCopy;
	}

	/// <summary>
	/// Searches the persistent bundles/data/code directory for a file whose full path contains path
	/// as a substring. On a hit it replaces path with that file's full path; a missing directory or
	/// no match returns false and leaves path unchanged.
	/// </summary>
	static bool GetBundleFromFile(ref string path)
	{
		var dir = Application.persistentDataPath + "/bundles/data/code/";

		if (!Directory.Exists(dir))
		{
			return false;
		}

		var files = Directory.GetFiles(dir);

		for (int i = 0; i < files.Length; i++)
		{
			// Substring matching also accepts names that extend path, such as one with a suffix
			// appended, and the first such file in enumeration order wins.
			if (files[i].Contains(path))
			{
				path = files[i];
				return true;
			}
		}

		return false;
	}
	
	/// <summary>
	/// Rejects an empty path and null or empty data with an error log, creates the parent directory
	/// when needed, then replaces any existing file with bytes.
	/// </summary>
	public static void SaveLocalFile(string path, byte[] bytes)
	{
		if(string.IsNullOrEmpty(path) || bytes == null || bytes.Length == 0)
		{
			Debug.LogError("<color=yellow>========= SaveLocalFile error path: " + path + " </color>");
			return;
		}
		var dir = Path.GetDirectoryName(path);
		if(Directory.Exists(dir) == false)
		{
			Directory.CreateDirectory(dir);
		}
		File.WriteAllBytes(path, bytes);
	}

	/// <summary>
	/// 删除文件
	/// </summary>
	/// <param name="path">文件路径</param>
	public static void DeleteFile(string path)
	{
		if (!File.Exists(path))
		{
			return;
		}
		File.Delete(path);
	}

	/// <summary>
	/// Copies and then deletes rather than moving, so the source is removed only after the copy has
	/// succeeded. Any failure is logged, and the source may be left in place.
	/// </summary>
	public static void MoveFile(string fromPath, string toPath)
	{
		if (!File.Exists(fromPath))
		{
			return;
		}

		try
		{
			var dir = Path.GetDirectoryName(toPath);

			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}

			File.Copy(fromPath, toPath, true);
			File.Delete(fromPath);
		}
		catch (System.Exception ex)
		{
			Debug.Log("[AssetsHelper] AssetsHelper Exception : " + ex.ToString());
		}
	}

	/// <summary>
	/// Returns false for a missing file and rethrows read failures wrapped. Each hash byte is
	/// formatted as two lowercase hex digits, so under this case-sensitive comparison filemd5 must
	/// be a 32-character lowercase string to match.
	/// </summary>
	public static bool CheckFileMD5(string filePath, string filemd5)
	{
		if (!File.Exists(filePath))
		{
			return false;
		}

		try
		{
			using (var fileStream = new FileStream(filePath, FileMode.Open))
			{
				var md5 = new MD5CryptoServiceProvider().ComputeHash(fileStream);
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < md5.Length; i++)
				{
					stringBuilder.Append(md5[i].ToString("x2"));
				}
				return stringBuilder.ToString().Equals(filemd5);
			}

		}
		catch(System.Exception ex)
		{
			throw new Exception("[AssetsHelper] CheckFileMD5 fail,error:" + ex.ToString());
		}
	}

	/// <summary>
	/// GetFileMD5 returns an empty string for a missing file, so in that case the result is false
	/// for any non-empty md5.
	/// </summary>
	public static bool IsVerFileExist(string sandboxPath, string md5)
	{
		string localverMd5 = GetFileMD5(sandboxPath);
		if (!localverMd5.Equals(md5))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Uses the same hashing as CheckFileMD5 but returns the lowercase hex digest itself. It gives
	/// an empty string for a missing file and rethrows read failures wrapped.
	/// </summary>
	public static string GetFileMD5(string filePath)
	{
		if (!File.Exists(filePath))
		{
			return "";
		}

		try
		{
			using (var fileStream = new FileStream(filePath, FileMode.Open))
			{
				var md5 = new MD5CryptoServiceProvider().ComputeHash(fileStream);
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < md5.Length; i++)
				{
					stringBuilder.Append(md5[i].ToString("x2"));
				}
				return stringBuilder.ToString();
			}

		}
		catch (System.Exception ex)
		{
			throw new Exception("[AssetsHelper] GetFileMD5 fail,error:" + ex.ToString());
		}
	}

	/// <summary>
	/// True only when both configs are non-null and all eleven listed fields are equal; a null
	/// argument gives false instead of throwing.
	/// </summary>
	public static bool IsMatchVersionConfig(AssetsVersionConfig config, AssetsVersionConfig config_temp)
	{
		bool res = false;
		if(config != null && config_temp != null)
		{
			res = config.ver.Equals(config_temp.ver) &&
			config.isauditing.Equals(config_temp.isauditing) &&
			config.dataver.Equals(config_temp.dataver) &&
			config.datametapath.Equals(config_temp.datametapath) &&
			config.datametamd5.Equals(config_temp.datametamd5) &&
			config.solohver.Equals(config_temp.solohver) &&
			config.solometapath.Equals(config_temp.solometapath) &&
			config.solometamd5.Equals(config_temp.solometamd5) &&
			config.hotmaxsize.Equals(config_temp.hotmaxsize) &&
			config.resid.Equals(config_temp.resid) &&
			config.allsize.Equals(config_temp.allsize);
		}

		return res;
	}

	/// <summary>
	/// Returns an empty string for a null or empty path or a missing file, and logs the full file
	/// content after reading it.
	/// </summary>
	static public string ReadFromFile(string filePath)
	{
		string json = string.Empty;
		if (string.IsNullOrEmpty(filePath))
		{
			return json;
		}
		if (!File.Exists(filePath))
		{
			return json;
		}

		using (StreamReader reader = File.OpenText(filePath))
		{
			json = reader.ReadToEnd();
		}
		Debug.Log("ReadFromFile:" + json);
		return json;
	}

	/// <summary>
	/// Creates or overwrites the file. A missing directory raises DirectoryNotFoundException, which
	/// is an IOException and so is only logged, while other exception types propagate.
	/// </summary>
	static public void WriteToFile(string filePath, string content)
	{
		Debug.Log("WriteToFile:" + filePath);
		if (string.IsNullOrEmpty(filePath))
		{
			return;
		}
		try
		{
			using (StreamWriter sw = new StreamWriter(filePath))
			{
				sw.Write(content);
			}
		}
		catch (IOException e)
		{
			Debug.LogError("WriteToFile:" + e.Message);
		}
	}
}
