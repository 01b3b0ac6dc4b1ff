using System.IO;
using System;

namespace QUARAREN.IO
{
    /// <summary>
    /// Path helpers split only on '\\'. A path with only '/' separators yields "" from the
    /// directory and file-name helpers.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// This method returns the upper directory of the given path!
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetUpperDirectoryFromPath(string path)
        {
            // Scans from the end, so "a\\b\\c.txt" gives "a\\b". A trailing separator, as in
            // "a\\b\\", gives "a\\b" and not "a".
            for (int i = path.Length - 1; i >= 0; i--)
            {
                if (path[i] == '\\')
                {
                    return path.Substring(0, i);
                }
            }

            return "";
        }

        /// <summary>
        /// This method returns the directory of the given path!
        /// </summary>
        /// <param name="path"></param>
        /// <param name="dirName"></param>
        /// <returns></returns>
        public static string GetDirectoryFromPath(string path, string dirName)
        {
            if (dirName.Length > 0 && path.Contains(dirName))
            {
                // Searches from the right, so the last occurrence wins. For "x\\data\\y\\data\\z"
                // with dirName "data", the result is "x\\data\\y\\data".
                for (int i = path.Length - dirName.Length; i >= 0; i--)
                {
                    if (path.Substring(i, dirName.Length) == dirName)
                    {
                        return path.Substring(0, i) + dirName;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// This method extracts the file name from the complete filePaths!
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ExtractFileNameFromPath(string path)
        {
            // Without any '\\', even a bare file name like "c.txt" returns "", not the name
            // itself.
            for (int i = path.Length - 1; i >= 0; i--)
            {
                if (path[i] == '\\')
                {
                    return path.Substring(i + 1);
                }
            }

            return "";
        }

        /// <summary>
        /// Extracts the file extension from 'path'!
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ExtractFileExtension(string path)
        {
            // Takes the text after the last '.', wherever it is. "a.b\\file" gives "b\\file", and
            // a name without a dot gives "".
            for (int i = path.Length - 1; i >= 0; i--)
            {
                if (path[i] == '.')
                {
                    return path.Substring(i + 1);
                }
            }

            return "";
        }

        /// <summary>
        /// Compares two Files and returns a difference int! 
        /// If they are identical the comparing value will be 0!
        /// </summary>
        /// <returns></returns>
        public static long CompareFiles(string path1, string path2)
        {
            FileStream file1 = null;
            FileStream file2 = null;

            try
            {
                file1 = new FileStream(path1, FileMode.Open, FileAccess.Read);
                file2 = new FileStream(path2, FileMode.Open, FileAccess.Read);
                // Files of different length always return 1, which is the same value as one
                // differing byte at equal length. So only 0 means identical.
                if (file1.Length == file2.Length)
                {
                    long difference = 0;

                    // Counts positions whose bytes differ. It is not a byte-value distance: "abc"
                    // against "abd" gives 1.
                    for (int i = 0; i < file1.Length; i++)
                    {
                        if (file1.ReadByte() != file2.ReadByte())
                        {
                            difference++;
                        }
                    }

                    return difference;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                // Rethrowing with "throw e" resets the stack trace. The finally block still closes
                // both streams whichever open call failed.
                throw e;
            }
            finally
            {
                // always close files
                if (file1 != null)
                {
                    file1.Close();
                }
                if (file2 != null)
                {
                    file2.Close();
                }
            }

        }

        /// <summary>
        /// Deletes all files in that directory!
        /// </summary>
        /// <param name="directoryPaht"></param>
        public static void DeleteAllFiles(string directoryPaht)
        {
            // Only files directly in the directory are deleted. Subdirectories and their files
            // stay, and a missing directory throws from GetFiles.
            FileInfo[] files = new DirectoryInfo(directoryPaht).GetFiles();

            for (int i = 0; i < files.Length; i++)
            {
                files[i].Delete();
            }
        }
    }
}
