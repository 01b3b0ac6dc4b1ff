/*
 * Checks DataProvider, which serves files under a root folder and can also hold copies of them in
 * memory. Each test gets a fresh folder with a.bin holding 1 and sub/c.bin holding 3, and the
 * folder is deleted afterwards. The tests cover which copy GetStream returns, how memory entries
 * are added and dropped, and how a missing file or a name loaded twice is handled: a provider made
 * with true throws, one made with false only logs.
 */
using System;
using System.IO;
using QUARAREN;
using QUARAREN.IO;
using Xunit;

namespace Security.Tests
{
    public class DataProviderTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "dataprovider-" + Guid.NewGuid());
        private readonly Logger logger = new Logger();

        public DataProviderTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            WriteInt(Path.Combine(root, "a.bin"), 1);
            WriteInt(Path.Combine(root, "sub", "c.bin"), 3);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private static void WriteInt(string path, int value)
        {
            StreamOperator so = FileStreamOperator.GetSaveStream(path, null);
            so.Write(value);
            so.Close();
        }

        /// <summary>
        /// Gives the bytes StreamOperator writes for an int, which AddFileToRAM can then serve as a
        /// file's contents.
        /// </summary>
        private static byte[] IntBytes(int value)
        {
            MemoryStream stream = new MemoryStream();
            new StreamOperator(stream, true, null, true).Write(value);
            return stream.ToArray();
        }

        /// <summary>
        /// Closes the stream after the read; the tests later delete files they have read.
        /// </summary>
        private static int ReadInt(StreamOperator so)
        {
            int value = so.ReadInt32();
            so.Close();
            return value;
        }

        [Fact]
        public void FileOnDiskUnderTheRootIsServed()
        {
            DataProvider provider = new DataProvider(root, true, logger);

            Assert.Equal(1, ReadInt(provider.GetStream("a.bin")));
            // A name that is neither in memory nor on disk gives null.
            Assert.Null(provider.GetStream("missing.bin"));
        }

        [Fact]
        public void FilesInMemoryWinAndStayAfterTheDiskFileIsGone()
        {
            DataProvider provider = new DataProvider(root, true, logger);

            // The memory copy is served ahead of the file on disk, which still holds 1.
            provider.AddFileToRAM("a.bin", IntBytes(10));
            Assert.Equal(10, ReadInt(provider.GetStream("a.bin")));

            provider.LoadDirectoryToRAM("sub");
            File.Delete(Path.Combine(root, "sub", "c.bin"));
            // A file loaded with its directory is keyed by its path under the root, using the
            // platform's separator.
            string key = "sub" + Path.DirectorySeparatorChar + "c.bin";
            Assert.Equal(3, ReadInt(provider.GetStream(key)));

            provider.RemoveDirectoryFromRAM("sub");
            // Its disk file was deleted, so once it is dropped from memory nothing is left to
            // serve.
            Assert.Null(provider.GetStream(key));

            provider.RemoveFileFromRAM("a.bin");
            Assert.Equal(1, ReadInt(provider.GetStream("a.bin")));

            provider.LoadFileToRAM("a.bin");
            File.Delete(Path.Combine(root, "a.bin"));
            Assert.Equal(1, ReadInt(provider.GetStream("a.bin")));
        }

        [Fact]
        public void MissingFilesAndNamesLoadedTwiceThrowWhenAskedTo()
        {
            DataProvider provider = new DataProvider(root, true, logger);
            provider.LoadFileToRAM("a.bin");

            Assert.Throws<IOException>(() => provider.LoadFileToRAM("missing.bin"));
            Assert.Throws<IOException>(() => provider.LoadDirectoryToRAM("missing"));
            // A missing file or folder throws IOException; a name already held throws exactly
            // Exception.
            Assert.Throws<Exception>(() => provider.LoadFileToRAM("a.bin"));
            Assert.Throws<Exception>(() => provider.AddFileToRAM("a.bin", new byte[0]));
            Assert.Throws<Exception>(() => provider.RemoveFileFromRAM("missing.bin"));
        }

        [Fact]
        public void MissingFilesAndNamesLoadedTwiceAreOnlyLoggedOtherwise()
        {
            DataProvider provider = new DataProvider(root, false, logger);
            provider.AddFileToRAM("a.bin", IntBytes(10));

            provider.LoadFileToRAM("missing.bin");
            provider.LoadDirectoryToRAM("missing");
            provider.LoadFileToRAM("a.bin");
            provider.AddFileToRAM("a.bin", IntBytes(20));
            provider.RemoveFileFromRAM("missing.bin");

            // Neither the second LoadFileToRAM nor the second AddFileToRAM replaced the first
            // copy, so 10 is still served.
            Assert.Equal(10, ReadInt(provider.GetStream("a.bin")));
            // Each failed call leaves a log entry that names its method.
            Assert.Contains(logger.Logging, entry => entry.Contains("LoadFileToRAM(2)"));
            Assert.Contains(logger.Logging, entry => entry.Contains("LoadDirectoryToRAM(2)"));
            Assert.Contains(logger.Logging, entry => entry.Contains("AddFileToRAM(2)"));
            Assert.Contains(logger.Logging, entry => entry.Contains("RemoveFileFromRAM(1)"));
        }
    }
}
