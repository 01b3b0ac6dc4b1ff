/*
 * Wraps file streams in the base stream operator so files can be read and written with its typed
 * methods. Each constructor passes true as the endian-sensitive flag, so multi-byte numbers,
 * length prefixes included, are byte-reversed on both read and write. The static helpers only
 * choose the file mode and access before construction.
 */
using System.IO;

using QUARAREN;
using QUARAREN.Security;

namespace QUARAREN.IO
{
    public class FileStreamOperator : StreamOperator
    {
        public FileStreamOperator(FileStream stream, bool throwException, Logger logger, SecurityEncoder encoder = null)
            : base(stream, throwException, logger, true, encoder)
        { }

        /// <summary>
        /// By default the file is opened if present or created if not, with read and write access.
        /// </summary>
        public FileStreamOperator(string fileStreamDir, bool throwException, Logger logger, SecurityEncoder encoder = null, FileMode fileMode = FileMode.OpenOrCreate, FileAccess fileAccess = FileAccess.ReadWrite)
            : base(new FileStream(fileStreamDir, fileMode, fileAccess), throwException, logger, true, encoder)
        {
        }

        /// <summary>
        /// Creates a new FileStreamOperator for SaveLoad Operations!
        /// </summary>
        /// <param name="filePath"></param>
        public static FileStreamOperator GetLoadStream(string filePath, Logger logger, bool throwException = true, SecurityEncoder encoder = null)
        {
            // FileMode.Open throws if the file does not exist, and the stream is read-only.
            return new FileStreamOperator(new FileStream(filePath, FileMode.Open, FileAccess.Read), throwException, logger, encoder);
        }

        /// <summary>
        /// Creates a new FileStreamOperator for SaveLoad Operations!
        /// </summary>
        /// <param name="filePath"></param>
        public static FileStreamOperator GetSaveStream(string filePath, Logger logger, bool throwException = true, SecurityEncoder encoder = null)
        {
            // FileMode.Create truncates an existing file, so any earlier content is lost before
            // writing.
            return new FileStreamOperator(new FileStream(filePath, FileMode.Create, FileAccess.Write), throwException, logger, encoder);
        }
    }
}
