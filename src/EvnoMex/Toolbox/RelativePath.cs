using System;
using System.IO;

namespace EvnoMex
{
    public static class RelativePath
    {
        /// <summary>
        /// toFolder relative to fromFolder as MIKE SHE files write it: backslashes, starting ".\", "..\" to go up,
        /// ending with "\" for a folder; the absolute path where no relative path exists (another drive).
        /// </summary>
        public static string FindRelativePathDHI(string fromFolder, string toFolder, bool isFile)
        {
            char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            string fullFrom = Path.GetFullPath(fromFolder);
            string fullTo = Path.GetFullPath(toFolder).TrimEnd(separators);
            StringComparison comparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

            if (!string.Equals(Path.GetPathRoot(fullFrom), Path.GetPathRoot(fullTo), comparison))
            {
                return isFile ? fullTo : fullTo + "\\";
            }

            string[] from = fullFrom.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            string[] to = fullTo.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            int common = 0;
            while (common < from.Length && common < to.Length && from[common].Equals(to[common], comparison)) common++;

            string path = ".\\";
            for (int i = common; i < from.Length; i++) path += "..\\";
            for (int i = common; i < to.Length; i++) path += to[i] + "\\";
            return isFile ? path.TrimEnd('\\') : path;
        }
    }
}
