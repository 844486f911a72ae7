// Stand-in for the maker's NationalInstruments.Core.IO long-path helpers: only the members the
// library calls, handing on to System.IO, which accepts long paths on the platforms .NET runs on.
using System.IO;

namespace NationalInstruments.Core.IO
{
    /// <summary>
    /// Path helpers that accept paths longer than the classic 260-character limit.
    /// </summary>
    public static class LongPath
    {
        /// <summary>
        /// Returns the file name of <paramref name="path"/> without its extension.
        /// </summary>
        public static string GetFileNameWithoutExtension(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// Returns the directory part of <paramref name="path"/>.
        /// </summary>
        public static string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        /// <summary>
        /// Returns the extension of <paramref name="path"/>, including the period.
        /// </summary>
        public static string GetExtension(string path)
        {
            return Path.GetExtension(path);
        }

        /// <summary>
        /// Combines two path parts.
        /// </summary>
        public static string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }

        /// <summary>
        /// Returns the characters that a file name may not hold.
        /// </summary>
        public static char[] GetInvalidFileNameChars()
        {
            return Path.GetInvalidFileNameChars();
        }

        /// <summary>
        /// Returns a form of <paramref name="path"/> that the file system calls accept whatever its length.
        /// </summary>
        public static string EnsureLongPathCompatible(string path)
        {
            return Path.GetFullPath(path);
        }
    }

    /// <summary>
    /// File helpers that accept long paths.
    /// </summary>
    public static class LongPathFile
    {
        /// <summary>
        /// Returns whether a file exists at <paramref name="path"/>.
        /// </summary>
        public static bool Exists(string path)
        {
            return File.Exists(path);
        }
    }
}
