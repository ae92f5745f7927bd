using System;
using System.IO;

namespace LANNERIO.DV.Common
{
    /// <summary>
    /// File helpers used by SoftwareStruct when it reads firmware file names and contents.
    /// </summary>
    public static class CommonFunction
    {
        public static string[] ReadAllLines(string fileName)
        {
            return File.ReadAllLines(fileName);
        }

        /// <summary>
        /// Strips the directory (either separator) and upper-cases the rest, e.g.
        /// @"C:\fw\1034d105.app.s" gives "1034D105.APP.S". Null and "" are returned unchanged.
        /// </summary>
        public static string GetNomelizedFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return fileName;

            return fileName.Substring(fileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1).ToUpperInvariant();
        }
    }
}
