using System.IO;

namespace Alvotor.Utilities.Extensions
{
    public static class FileSystemExtensions
    {
        /// <summary>
        /// Whether the folder exists now, not when it was last looked at.
        /// </summary>
        public static bool ReallyExists(this DirectoryInfo directory)
        {
            directory.Refresh();
            return directory.Exists;
        }

        /// <summary>
        /// Whether the file exists now, not when it was last looked at.
        /// </summary>
        public static bool ReallyExists(this FileInfo file)
        {
            file.Refresh();
            return file.Exists;
        }

        /// <summary>
        /// The file of that name in the folder.
        /// </summary>
        public static FileInfo GetFileInfo(this DirectoryInfo directory, string name)
        {
            return new FileInfo(Path.Combine(directory.FullName, name));
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// The rest of the string from start; empty, not a throw, when start lies past the end.
        /// </summary>
        public static string SafeSubstring(this string value, int start)
        {
            if (value == null || start >= value.Length)
                return "";
            return value.Substring(start < 0 ? 0 : start);
        }
    }
}
