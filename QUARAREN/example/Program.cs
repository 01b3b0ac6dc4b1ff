/*
 * Writes a string, an int, a float and a bool array to an encrypted file in the temp folder
 * through a ChainEncoder, then reads them back with a ChainDecoder built from the same password
 * and level.
 */
using System;
using System.IO;
using System.Text;

using QUARAREN;
using QUARAREN.IO;
using QUARAREN.Security;

namespace QUARARENExample
{
    /// <summary>
    /// Writes a few typed values to an encrypted file and reads them back.
    /// Usage: QUARARENExample [password] [Low|Medium|High]
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            byte[] password = Encoding.UTF8.GetBytes(args.Length > 0 ? args[0] : "password");
            // Enum.Parse ignores case here, so "low" works as well as "Low"; a name that isn't a
            // SecurityLevel throws.
            SecurityLevel level = args.Length > 1 ? (SecurityLevel)Enum.Parse(typeof(SecurityLevel), args[1], true) : SecurityLevel.High;
            string path = Path.Combine(Path.GetTempPath(), "QUARARENExample.bin");
            Logger logger = new Logger();

            FileStreamOperator writer = FileStreamOperator.GetSaveStream(path, logger, true, new ChainEncoder(password, null, level));
            writer.Write("Hello QUARAREN");
            writer.Write(42);
            writer.Write(3.5f);
            writer.Write(new bool[] { true, false, true });
            writer.Close();

            // The values must be read in the order they were written, and the decoder needs the
            // same password and level as the encoder.
            FileStreamOperator reader = FileStreamOperator.GetLoadStream(path, logger, true, new ChainDecoder(password, null, level));
            Console.WriteLine("File:   " + path + " (" + new FileInfo(path).Length + " bytes, " + level + ")");
            Console.WriteLine("string: " + reader.ReadString());
            Console.WriteLine("int:    " + reader.ReadInt32());
            Console.WriteLine("float:  " + reader.ReadSingle());
            Console.WriteLine("bool[]: " + string.Join(", ", reader.ReadBooleanArray()));
            reader.Close();
        }
    }
}
