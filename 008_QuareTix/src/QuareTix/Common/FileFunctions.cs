/*
 * Small file and path helpers: the name of the running assembly file, removal of text matched by a
 * stored pattern, ensuring a trailing directory separator, and opening a URL through the shell
 * with errors shown in a message box.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.Text.RegularExpressions;
using System.ComponentModel;
namespace QuareTix.Common
{
    public static class FileFunctions
    {
        public static string ExeName
        {
            get
            {
                try
                {
                    FileInfo fi = new FileInfo(Assembly.GetAssembly(typeof(FileFunctions)).Location);
                    return Path.GetFileName(fi.FullName);
                }
                catch
                {
                    Guid guidName = Guid.NewGuid();
                    return guidName.ToString();
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String AdjustPath(String input)
        {
            // Every match of the pattern is removed, not only the first.
            String result = Regex.Replace(input, global::StringTable.StringTable.GetString2(248400), String.Empty);
            return result;
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string IncludeSlash(string filename)
        {
            String seporator = Char.ToString(Path.DirectorySeparatorChar);
            // "C:\data" becomes "C:\data\", and a path that already ends with the separator comes
            // back unchanged.
            if (!filename.EndsWith(seporator))
            {
                filename += Path.DirectorySeparatorChar;
            }
            return filename;
        }
        public static void StartInternet(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Win32Exception e)
            {
         
                // A Win32Exception with any other error code is caught and silently ignored.
                if (e.ErrorCode == -2147467259)
                {
                    MessageBox.Show(e.Message);
                }
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }

        }
    }
}
