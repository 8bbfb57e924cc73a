/*
 * Static helpers for the file system and for names: listing files below a folder, reading a whole
 * text file, opening Explorer on a file, and turning free-form location names into file-name-safe
 * forms without diacritics. GetNameNormalForm chains the three name helpers in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace QuareTix.MeteoSynModul
{
    public class FileHelper
    {

        /// <summary>
        /// Searches all subdirectories; on any exception, such as a missing folder, the list holds
        /// a single entry, the resource's not-found text, in place of paths.
        /// </summary>
        public static List<string> GetFilesRecursive(string searchPath, string searchPattern)
        {
            var dir = new DirectoryInfo(searchPath);
            var resultList = new List<string>();

            try
            {
                var resultFiles = dir.GetFiles(searchPattern, SearchOption.AllDirectories);
                foreach (FileInfo resFile in resultFiles)
                    resultList.Add(resFile.FullName);
            }
            catch (Exception)
            {
                resultList.Add(Properties.Resources.FileHelper_GetFilesRecursive_Path_not_Found);
            }
            return resultList;
        }

        /// <summary>
        /// Works like GetFilesRecursive and also searches all subdirectories, but its error entry
        /// is the fixed text "Path not Found".
        /// </summary>
        public static List<string> GetFiles(string searchPath, string searchPattern)
        {
            var dir = new DirectoryInfo(searchPath);
            var resultList = new List<string>();

            try
            {
                var resultFiles = dir.GetFiles(searchPattern, SearchOption.AllDirectories);
                foreach (FileInfo resFile in resultFiles)
                    resultList.Add(resFile.FullName);
            }
            catch (Exception)
            {
                resultList.Add("Path not Found");
            }
            return resultList;
        }

        public static string ReadFile(string path)
        {

            // Disposing the reader also closes this stream; a missing file throws from the
            // FileStream constructor, before the using block starts.
            var fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            using (var sr = new StreamReader(fs))
            {

                string content = sr.ReadToEnd();
                sr.Close();
                return content;
            }

        }

        /// <summary>
        /// Strips spaces, underscores, hyphens, dots and commas from both ends only, so "_Berlin-"
        /// becomes "Berlin".
        /// </summary>
        public static string TrimNames(string input)
        {
            char[] remove = { ' ', '_', '-', '.', ','};
            return input.Trim(remove);
        }

        public static string RemoveDiacritics(string input)
        {
            // German umlauts and ß are spelled out before decomposition, so "Müller" becomes
            // "Mueller" rather than "Muller"; slashes and the typographic apostrophe become
            // underscores.
            input = input.Replace("/", "_");
            input = input.Replace("ß", "ss");
            input = input.Replace("ä", "ae");
            input = input.Replace("Ä", "Ae");
            input = input.Replace("ö", "oe");
            input = input.Replace("Ö", "Oe");
            input = input.Replace("ü", "ue");
            input = input.Replace("Ü", "Ue");
            input = input.Replace("’", "_");
            input = input.Replace("ì", "i");
            // FormD splits accented letters into a base letter plus a combining mark; dropping the
            // NonSpacingMark characters and recomposing turns "é" into "e".
            String normalized = input.Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder();

            for (int i = 0; i < normalized.Length; i++)
            {
                UnicodeCategory category = CharUnicodeInfo.GetUnicodeCategory(normalized[i]);
                if (category != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(normalized[i]);
                }
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
        
        /// <summary>
        /// Does nothing for an empty path or for one that is not an existing file; otherwise
        /// Explorer opens the containing folder with the file selected.
        /// </summary>
        public static void OpenInExplorerAndSelect(string path)
        {
            if (!String.IsNullOrEmpty(path))
            {                
                var args = "/select, ";
                if (File.Exists(path))
                {
                    args += String.Format("\"{0}\"", path);
                    Process.Start("explorer.exe", args);
                }
            }
        }

        /// <summary>
        /// Removes every invalid file-name or path character through one escaped character class,
        /// then turns spaces into underscores, so "a b?c" gives "a_bc".
        /// </summary>
        public static string GetLegalizedFileName(string illegal)
        {
            string regexSearch = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            var r = new Regex(string.Format("[{0}]", Regex.Escape(regexSearch)));
            string legal = r.Replace(illegal, "");
            legal = legal.Replace(" ", "_");
            return legal;
        }

        /// <summary>
        /// Order matters: legalizing first removes '/' before RemoveDiacritics could turn it into
        /// '_', and trimming last drops the underscores made from edge spaces, so " Köln/Bonn "
        /// becomes "KoelnBonn".
        /// </summary>
        public static string GetNameNormalForm(string name)
        {
            string legalizedName = GetLegalizedFileName(name);
            legalizedName = RemoveDiacritics(legalizedName);
            legalizedName = TrimNames(legalizedName);
            return legalizedName;
        }

    }
}
