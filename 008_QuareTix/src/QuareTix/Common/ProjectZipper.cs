using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace QuareTix.Common
{
    /// <summary>
    /// This class zips and unzips a list of files.
    /// </summary>
    public class ProjectZipper
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public void UnzipFiles(String fileName, String directoryName)
        {
            // An empty path for the archive root means entries land directly in the target folder.
            using var zip1 = new ZipFile(fileName);
            string[] filenames;
            string[] directories;
            string tempfile;
            string tempDirectory;

            try
            {
                if (!File.Exists(fileName))
                {
                    throw new FileNotFoundException("Archive not found: " + fileName, fileName);
                }

                // every entry must stay inside the target directory
                string baseFullPath = Path.GetFullPath(directoryName);
                // The trailing separator stops a sibling such as "C:\proj2\x" from passing the
                // prefix test against "C:\proj".
                if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseFullPath += Path.DirectorySeparatorChar;
                }

                // Every entry is checked before anything is deleted or extracted, so one bad entry
                // leaves the project folder untouched.
                foreach (ZipEntry entry in zip1)
                {
                    if (!IsInsideFolder(baseFullPath, entry.FileName))
                    {
                        throw new IOException("Invalid entry path in archive: " + entry.FileName);
                    }
                }

                // delete all files:
                filenames = Directory.GetFiles(directoryName);
                // Only top-level files are removed here. Other subfolders are kept, apart from the
                // photo-plan folder handled below.
                for (int i = 0; (i < filenames.Length); i++)
                {
                    tempfile = filenames[i];
                    File.Delete(tempfile);
                }

                // The last segment of PhotoplanDir becomes the search pattern for the matching
                // subfolder of the project.
                filenames = QuareTix.PVSOL.Configuration.ConfigInfo.PhotoplanDir.Split('\\', Path.DirectorySeparatorChar);
                // delete directory photoplan
                directories = Directory.GetDirectories(directoryName, filenames[filenames.Length - 1]);
                for (int i = 0; i < directories.Length; i++)
                {
                    tempDirectory = directories[i];
                    filenames = Directory.GetFiles(tempDirectory);
                    for (int j = 0; j < filenames.Length; j++)
                    {
                        tempfile = filenames[j];
                        File.Delete(tempfile);
                    }

                    // Directory.Delete without the recursive flag needs an empty folder, which is
                    // why its files are deleted first.
                    Directory.Delete(tempDirectory);
                }

                // extract files from zip to target directory
                zip1.ExtractAll(directoryName, ExtractExistingFileAction.OverwriteSilently);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private static bool IsInsideFolder(string baseFullPath, string entryName)
        {
            // GetFullPath resolves ".." segments, so "..\x" ends up outside the base and fails the
            // test.
            string targetPath = Path.GetFullPath(Path.Combine(baseFullPath, entryName));
            return targetPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Liste mit zu zippenden Dateien und Ordnern. Alle Files kommen in den Root.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public void ZipFiles(List<string> fileList, List<string> folderList, string desFileName)
        {
            // DotNetZip opens an existing file of this name and keeps its entries, so the old
            // archive is removed first.
            if (File.Exists(desFileName))
            {
                File.Delete(desFileName);
            }

            using var zip1 = new ZipFile(desFileName);
            string[] parts;
            string folderName;

            foreach (string zipFile in fileList)
            {
                // An empty directory path puts every file in the archive root.
                zip1.AddFile(zipFile, string.Empty);
            }

            foreach (string zipFolder in folderList)
            {
                // folder name: last entry in parts or the second last, if last is empty
                parts = zipFolder.Split(Path.DirectorySeparatorChar);
                // A trailing separator leaves an empty last part. For example, "C:\a\photo\" gives
                // "photo" from the second-to-last part.
                folderName = parts[parts.Length - 1];
                if (folderName.IsEmpty())
                {
                    folderName = parts[parts.Length - 2];
                }

                zip1.AddDirectory(zipFolder, folderName);
            }

            zip1.Save();
        }
    }
}
