// Replacement for the maker's TBS framework: relative/absolute paths (the project file stores library paths
// relative to the project) and temporary files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TBS.IO
{
    public static class PathHelper
    {
        private static readonly char[] s_separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };

        public static string GetAbsolutePath(string path, string baseDirectory)
        {
            return Path.GetFullPath(Path.IsPathRooted(path) ? path : Path.Combine(baseDirectory, path));
        }

        // The path relative to baseDirectory; the absolute path when they don't share a root (other drive).
        public static string GetRelativePath(string path, string baseDirectory)
        {
            string[] pathParts = Path.GetFullPath(path).TrimEnd(s_separators).Split(s_separators);
            string[] baseParts = Path.GetFullPath(baseDirectory).TrimEnd(s_separators).Split(s_separators);
            StringComparison comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            int common = 0;
            while (common < pathParts.Length && common < baseParts.Length && string.Equals(pathParts[common], baseParts[common], comparison))
                common++;
            if (common == 0)
                return Path.GetFullPath(path);

            IEnumerable<string> parts = Enumerable.Repeat("..", baseParts.Length - common).Concat(pathParts.Skip(common));
            return string.Join(Path.DirectorySeparatorChar.ToString(), parts);
        }

        public static string GetTempFileName(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }
    }
}
