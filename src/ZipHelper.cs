/*
 * Unpacks a zip file into a folder with SharpZipLib, applying an optional password and reporting
 * progress per entry. It creates targetDir and the parent folder of each file as needed.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

public static class ZipHelper
{
    /// <summary>
    /// Extracts every entry under targetDir; progress gets entries done / entries after each one.
    /// An existing file is replaced only when overwrite is set.
    /// </summary>
    public static void UnZip(string zipPath, string targetDir, string password, bool overwrite, Action<float> progress)
    {
        Directory.CreateDirectory(targetDir);

        using (ZipFile zip = new ZipFile(zipPath))
        {
            if (!string.IsNullOrEmpty(password))
            {
                zip.Password = password;
            }

            // Progress divides by the entry count, and skipped entries still count, so the last
            // call reports 1. An empty zip makes no progress calls.
            long total = zip.Count;
            long done = 0;
            foreach (ZipEntry entry in zip)
            {
                // Entry names keep their folder parts, so files land in the matching subfolders of
                // targetDir.
                string path = Path.Combine(targetDir, entry.Name);
                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(path);
                }
                else if (entry.IsFile && (overwrite || !File.Exists(path)))
                {
                    // Needed because an archive may list a file without a separate entry for its
                    // folder.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = File.Create(path))
                    {
                        input.CopyTo(output);
                    }
                }

                done++;
                progress?.Invoke((float)done / total);
            }
        }
    }
}
