/*
 * Serves read streams for relative paths, first from an in-memory map of byte arrays and otherwise
 * from files under a root directory. Files or whole directories can be copied into that map under
 * virtual keys, added directly as byte arrays, and removed one at a time or by key prefix. When an
 * operation fails it reports to the optional logger, and then it either throws or returns quietly,
 * depending on the throwExceptions flag set in the constructor. Entries in memory take precedence
 * over disk, so a loaded key hides the disk file with the same relative path.
 */
namespace QUARAREN.IO
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class DataProvider : IDataProvider
    {
        protected Logger logger;
        protected bool throwExceptions;

        protected string rootDirectory;
        /// <summary>
        /// Keys are virtual paths compared with the dictionary's default case-sensitive string
        /// equality, and values are whole file contents; each key holds one entry.
        /// </summary>
        protected Dictionary<string, byte[]> virtualFiles;

        #region Constructors

        public DataProvider(string rootDirectory, bool throwExceptions, Logger logger)
            : base()
        {
            this.rootDirectory = rootDirectory;
            this.logger = logger;
            this.throwExceptions = throwExceptions;

            this.virtualFiles = new Dictionary<string, byte[]>();
        }

        #endregion Constructors

        public StreamOperator GetStream(string filePath)
        {
            try
            {
                byte[] data = null;
                // The memory lookup comes first, so a key loaded by LoadFileToRAM(filePath)
                // shadows the disk file; each call wraps the same array in a new MemoryStream, so
                // every returned stream has its own read position.
                if (this.virtualFiles.TryGetValue(filePath, out data))
                {
                    return new StreamOperator(new MemoryStream(data), throwExceptions, logger, true, null);
                }

                // Paths are joined with the platform's separator, so "data\a.bin" under root
                // "C:\game" becomes "C:\game\data\a.bin" on Windows.
                if (File.Exists(this.rootDirectory + Path.DirectorySeparatorChar + filePath))
                {
                    return new FileStreamOperator(new FileStream(this.rootDirectory + Path.DirectorySeparatorChar + filePath, FileMode.Open, FileAccess.Read), throwExceptions, logger, null);
                }

                // A path found neither in memory nor on disk gives null whatever throwExceptions
                // says, so callers must check for null.
                return null;
            }
            catch (Exception e)
            {
                if (this.logger != null)
                {
                    this.logger.LogException(this.ToString(), "GetStream(1)", e);
                }

                // Failures such as being unable to open an existing file land here; with
                // throwExceptions false they return the same null as a missing file.
                if (this.throwExceptions)
                    throw e;
                else
                    return null;
            }
        }

        /// <summary>
        /// The relative path doubles as the key, so a later GetStream(filePath) is answered from
        /// memory.
        /// </summary>
        public void LoadFileToRAM(string filePath)
        {
            this.LoadFileToRAM(this.rootDirectory + Path.DirectorySeparatorChar + filePath, filePath);
        }

        public void LoadFileToRAM(string realFilePath, string virtualFilePath)
        {
            try
            {
                // A key that is already present is reported, and the stored contents are kept
                // rather than replaced.
                if (!this.virtualFiles.ContainsKey(virtualFilePath))
                {
                    if (File.Exists(realFilePath))
                    {
                        using (FileStream stream = new FileStream(realFilePath, FileMode.Open, FileAccess.Read))
                        {
                            // The buffer is sized from the file's length at the moment it is
                            // opened.
                            byte[] data = new byte[stream.Length];
                            stream.Read(data, 0, data.Length);

                            this.virtualFiles.Add(virtualFilePath, data);
                        }
                    }
                    else
                    {
                        IOException e = new IOException("Angegebene Datei existiert nicht");
                        if (this.logger != null)
                        {
                            this.logger.LogException(this.ToString(), "LoadFileToRAM(2)", e);
                        }

                        if (this.throwExceptions)
                            throw e;
                    }
                }
                else
                {
                    Exception e = new Exception("Es wurde bereits eine Datei mit diesem Namen geladen");
                    if (this.logger != null)
                    {
                        this.logger.LogException(this.ToString(), "LoadFileToRAM(2)", e);
                    }

                    if (this.throwExceptions)
                        throw e;
                }
            }
            catch (Exception e)
            {
                if (this.logger != null)
                {
                    this.logger.LogException(this.ToString(), "LoadFileToRAM(2)", e);
                }

                if (this.throwExceptions)
                    throw e;
            }
        }

        /// <summary>
        /// Stores the caller's array reference itself, so later changes to that array show up in
        /// streams returned by GetStream.
        /// </summary>
        public void AddFileToRAM(string virtualFilePath, byte[] data)
        {
            if (!this.virtualFiles.ContainsKey(virtualFilePath))
            {
                this.virtualFiles.Add(virtualFilePath, data);
            }
            else
            {
                Exception e = new Exception("Es wurde bereits eine Datei mit diesem Namen hinzugefügt");
                if (this.logger != null)
                {
                    this.logger.LogException(this.ToString(), "AddFileToRAM(2)", e);
                }

                if (this.throwExceptions)
                    throw e;
            }
        }

        /// <summary>
        /// dirPath is both the location under the root and the prefix of every resulting key.
        /// </summary>
        public void LoadDirectoryToRAM(string dirPath)
        {
            this.LoadDirectoryToRAM(this.rootDirectory + Path.DirectorySeparatorChar + dirPath, dirPath);
        }

        public void LoadDirectoryToRAM(string realDirPath, string virtualDirPath)
        {
            try
            {
                string localFile;
                if (Directory.Exists(realDirPath))
                {
                    // GetFiles without a search option lists only the top level, so subdirectories
                    // are not loaded.
                    foreach (string file in Directory.GetFiles(realDirPath))
                    {
                        // The remainder loses its leading separator, so "C:\d\x.bin" under "C:\d"
                        // gives "x.bin". With virtualDirPath "v" the key becomes "v\x.bin" on
                        // Windows, the relative path that GetStream is asked for.
                        localFile = file.Substring(realDirPath.Length).TrimStart(Path.DirectorySeparatorChar);
                        // With a null or empty virtualDirPath the keys are the bare file names,
                        // such as "x.bin".
                        if ((virtualDirPath != null) && (virtualDirPath != ""))
                        {
                            LoadFileToRAM(file, virtualDirPath + Path.DirectorySeparatorChar + localFile);
                        }
                        else
                        {
                            LoadFileToRAM(file, localFile);
                        }
                    }
                }
                else
                {
                    IOException e = new IOException("Angegebene Datei existiert nicht");
                    if (this.logger != null)
                    {
                        this.logger.LogException(this.ToString(), "LoadDirectoryToRAM(2)", e);
                    }

                    if (this.throwExceptions)
                        throw e;
                }
            }
            catch (Exception e)
            {
                if (this.logger != null)
                {
                    this.logger.LogException(this.ToString(), "LoadDirectoryToRAM(2)", e);
                }

                if (this.throwExceptions)
                    throw e;
            }
        }

        /// <summary>
        /// Removing a key that was never added is reported, not silently ignored.
        /// </summary>
        public void RemoveFileFromRAM(string virtualFilePath)
        {
            if (this.virtualFiles.ContainsKey(virtualFilePath))
            {
                this.virtualFiles.Remove(virtualFilePath);
            }
            else
            {
                Exception e = new Exception("Es wurde keine Datei mit diesem Namen hinzugefügt");
                if (this.logger != null)
                {
                    this.logger.LogException(this.ToString(), "RemoveFileFromRAM(1)", e);
                }

                if (this.throwExceptions)
                    throw e;
            }
        }

        public void RemoveDirectoryFromRAM(string virtualDirPath)
        {
            // ToList takes a snapshot of the keys, so entries can be removed while the loop is
            // still running.
            foreach (string virtualFile in this.virtualFiles.Keys.ToList())
            {
                // A key is removed only if it is strictly longer than virtualDirPath and starts
                // with it: for "data", the key "data\a.bin" is removed, but a key that is exactly
                // "data" stays.
                if ((virtualFile.Length > virtualDirPath.Length) && (virtualFile.Substring(0, virtualDirPath.Length) == virtualDirPath))
                {
                    this.RemoveFileFromRAM(virtualFile);
                }
            }
        }
    }
}
