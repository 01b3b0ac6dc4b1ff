using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using QUARAREN.IO;
using QUARAREN.Security;

namespace QUARAREN
{
    /// <summary>
    /// Reads and writes typed values on a wrapped stream. Every public Read/Write logs failures
    /// through the logger, then either rethrows or returns a default (false, 0, null), depending on
    /// ThrowException. Any read must mirror the exact write order and layout.
    /// </summary>
    public class StreamOperator
    {
        /// <summary>
        /// Describes the used Stream
        /// </summary>
        protected Stream stream;
        protected Logger logger;
        protected SecurityEncoder encoder;

        public bool ThrowException;

        /// <summary>
        /// When true, multi-byte values marked endian-sensitive get their bytes reversed on both
        /// read and write. The two sides must agree on this flag or every number comes back
        /// byte-swapped.
        /// </summary>
        private readonly bool endianSensetiveStream;

        #region Public Functions

        public long StreamPosition
        {
            get { return stream.Position; }
            set { stream.Position = value; }
        }

        /// <summary>
        /// Flushes the stream!
        /// </summary>
        public void Flush()
        {
            stream.Flush();
        }
        #endregion

        #region Constructor

        public StreamOperator(Stream stream, bool throwException, Logger logger, bool endianSensetiveStream = false, SecurityEncoder encoder = null)
        {
            this.stream = stream;

            this.endianSensetiveStream = endianSensetiveStream;

            this.ThrowException = throwException;

            if (logger != null)
            {
                this.logger = logger;
            }
            else
            {
                // A null logger is replaced with one in LogMode.Throw, so logger is never null in
                // the rest of the class.
                this.logger = new Logger(LogMode.Throw, false);
            }

            this.encoder = encoder;
        }

        /// <summary>
        /// Sets the encoder used for streaming!
        /// </summary>
        /// <param name="encoder"></param>
        public void SetEncoder(SecurityEncoder encoder)
        {
            this.encoder = encoder;
        }

        /// <summary>
        /// Closes this Stream!
        /// </summary>
        public void Close()
        {
            stream.Close();
        }
        #endregion

        #region Stream Reading

        /// <summary>
        /// Simply reads the given amount of bytes from the stream!
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        protected virtual byte[] ReadFromStream(int length, bool endianSensetive)
        {
            byte[] buffer;

            // Reads until the buffer is full or the stream ends. A short read at end of stream
            // leaves the tail of the buffer as zeros instead of failing.
            if (encoder != null)
                buffer = encoder.ReadFromStream(stream, length);
            else
            {
                buffer = new byte[length];
                int read = stream.Read(buffer, 0, length);
                stream.ReadAtLeast(buffer.AsSpan(read), length - read, false);
            }

            if (endianSensetiveStream)
            {
                //big endian -> reverse array
                if (endianSensetive)
                {
                    // Reversal happens in place on the freshly read buffer. On a little-endian
                    // host this turns big-endian stream bytes back into what BitConverter expects.
                    Array.Reverse(buffer);
                }
            }

            return buffer;
        }

        /// <summary>
        /// Same as ReadFromStream(int length) but uses the first value as the length
        /// </summary>
        /// <returns></returns>
        protected virtual byte[] ReadByteArrayFromStream()
        {
            int length = ReadInt32();

            // Rejects a negative or oversized length before allocating. On a non-seekable stream
            // only the negative check applies.
            if (length < 0 || (stream.CanSeek && length > stream.Length - stream.Position))
            {
                throw new ArgumentOutOfRangeException("length", "The array length read from the stream is invalid");
            }

            // Array payloads are never reversed. Only their length prefix, read by ReadInt32, goes
            // through byte-order handling.
            return ReadFromStream(length, false);
        }

        /// <summary>
        /// Reads a single byte from the stream!
        /// </summary>
        /// <returns></returns>
        protected virtual byte ReadByteFromStream()
        {
            // ReadByte returns -1 at end of stream, and the cast turns that into 255 rather than
            // an error.
            if (encoder != null)
                return encoder.Encode((byte)stream.ReadByte());

            return (byte)stream.ReadByte();
        }
        #endregion

        #region Read

        /// <summary>
        /// Reads a bool from the stream!
        /// </summary>
        /// <returns></returns>
        public bool ReadBoolean()
        {
            try
            {
                // Only the byte 1 counts as true. Any other value, including 255 from end of
                // stream, reads as false.
                return ReadByteFromStream() == 1;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadBoolean()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns a List of bools!
        /// </summary>
        /// <returns></returns>
        public List<bool> ReadBooleanList()
        {
            try
            {

                // Layout is a length-prefixed blob holding a 4-byte count, then one byte per bool.
                // This matches Write(bool[]).
                byte[] bytes = ReadBytes();

                List<bool> result = new List<bool>();

                // The inner count follows the stream's byte order, as Write(bool[]) wrote it.
                int length = ReadInt32(bytes, 0);
                int offset = 4;

                for (int i = 0; i < length; i++)
                {
                    result.Add(BitConverter.ToBoolean(bytes, offset));
                    offset += 1;
                }

                return result;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadBooleanList()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns a array of bools!
        /// </summary>
        /// <returns></returns>
        public bool[] ReadBooleanArray()
        {
            // When ThrowException is false and reading fails, the list is null and so is the array.
            return ReadBooleanList()?.ToArray();
        }

        /// <summary>
        /// Reads a byte from the stream!
        /// </summary>
        /// <returns></returns>
        public byte ReadByte()
        {
            try
            {
                return ReadByteFromStream();
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadByte()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads a byte[] from the stream!
        /// </summary>
        /// <returns></returns>
        public byte[] ReadBytes()
        {
            try
            {
                return ReadByteArrayFromStream();
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadBytes()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads a chunk of data and directly adds it to a buffer!
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="startIndex"></param>
        public void ReadBytes(byte[] buffer, int startIndex)
        {
            // Throws if ReadBytes returned null. The caller must size buffer for startIndex plus
            // the payload length, or an IndexOutOfRangeException follows.
            byte[] bytes = ReadBytes();

            for (int i = 0; i < bytes.Length; i++)
            {
                buffer[i + startIndex] = bytes[i];
            }
        }

        /// <summary>
        /// Returns a string!
        /// </summary>
        /// <returns></returns>
        public string ReadString()
        {
            try
            {
                byte[] bytes = ReadBytes();

                // A zero-length blob is how Write(string, Encoding) stores an empty string. It
                // carries no code-page header.
                if (bytes.Length > 0)
                {
                    // The first 4 bytes hold the code-page number. 65001 is the UTF-8 code page;
                    // anything else is rejected.
                    int decoder = ReadInt32(bytes, 0);

                    if (decoder != 65001)
                    {
                        throw new ArgumentOutOfRangeException("This QUARAREN configuration only supports UTF8");
                    }

                    Encoding encoding = System.Text.Encoding.UTF8;

                    // The text starts after the 4-byte header. A blob of 6 bytes decodes 2 bytes
                    // of UTF-8.
                    return encoding.GetString(bytes, 4, bytes.Length - 4);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadString()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns a List of strings!
        /// </summary>
        /// <returns></returns>
        public List<string> ReadStringList()
        {
            try
            {

                byte[] bytes = ReadBytes();

                List<string> result = new List<string>();

                // Unlike ReadString, an empty blob here fails when the header is read.
                // Write(string[]) always writes the header and count, even for an empty array.
                int decoder = ReadInt32(bytes, 0);

                if (decoder != 65001)
                {
                    throw new ArgumentOutOfRangeException("This QUARAREN configuration only supports UTF8");
                }

                Encoding encoding = System.Text.Encoding.UTF8;

                // Layout: header(4), count(4), then per string a 4-byte length and its UTF-8
                // bytes. Two strings "a" and "bc" take 8+5+6 = 19 bytes.
                int length = ReadInt32(bytes, 4);
                int offset = 8;

                for (int i = 0; i < length; i++)
                {
                    int byteLength = ReadInt32(bytes, offset);
                    offset += 4;

                    result.Add(encoding.GetString(bytes, offset, byteLength));
                    offset += byteLength;
                }

                return result;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadStringList()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns an array of strings!
        /// </summary>
        /// <returns></returns>
        public string[] ReadStringArray()
        {
            return ReadStringList()?.ToArray();
        }

        /// <summary>
        /// Reads a sbyte from the stream
        /// </summary>
        /// <returns></returns>
        public sbyte ReadSByte()
        {
            try
            {
                // Paired with Write(sbyte), which stores value+128. Byte 0 maps to -128 and byte
                // 128 maps to 0.
                return (sbyte)(ReadByteFromStream() - 128);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadSByte()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads an char from the stream!
        /// </summary>
        /// <returns></returns>
        public char ReadChar()
        {
            try
            {
                return BitConverter.ToChar(ReadFromStream(2, true), 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadChar()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return '\0';
                }
            }
        }

        /// <summary>
        /// Reads an Int16 from the stream!
        /// </summary>
        /// <returns></returns>
        public short ReadInt16()
        {
            try
            {
                return BitConverter.ToInt16(ReadFromStream(2, true), 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadInt16()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads an Int32 from the file
        /// </summary>
        /// <returns></returns>
        public int ReadInt32()
        {
            try
            {
                // Also reads every length prefix for arrays, so byte order must match the writer's
                // for any array to load.
                return BitConverter.ToInt32(ReadFromStream(4, true), 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadInt32()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// This is a special reading operation!
        /// It doesn't read from the stream. Instead it reads from the provided bytes[] with a fixed length! 
        /// This is usefull if you decompress a compressed int value which may occure like a header!
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public int ReadInt32(byte[] buffer, int startIndex = 0)
        {
            try
            {
                byte[] data = new byte[4];

                for (int i = 0; i < 4; i++)
                    data[i] = buffer[i + startIndex];

                // Reversed only on an endian-sensitive stream, as the writers' AddBytesToList does.
                // There, bytes 00 00 01 00 give 256 on a little-endian host.
                if (endianSensetiveStream)
                    Array.Reverse(data);
                return BitConverter.ToInt32(data, 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadInt32(2)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads a List of Int32 from the file
        /// </summary>
        /// <returns></returns>
        public List<int> ReadInt32List()
        {
            try
            {
                byte[] bytes = ReadBytes();

                List<int> result = new List<int>();

                // The blob is a 4-byte count followed by 4 bytes per value, so count 3 means 16
                // bytes in all.
                int length = ReadInt32(bytes, 0);
                int offset = 4;

                for (int i = 0; i < length; i++)
                {
                    result.Add(ReadInt32(bytes, offset));
                    offset += 4;
                }

                return result;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadInt32List()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets an Integer[] data!
        /// </summary>
        /// <returns></returns>
        public int[] ReadInt32Array()
        {
            return ReadInt32List()?.ToArray();
        }

        /// <summary>
        /// Reads an Int64 from the file
        /// </summary>
        /// <returns></returns>
        public long ReadInt64()
        {
            try
            {
                return BitConverter.ToInt64(ReadFromStream(8, true), 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadInt64()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }

        }

        /// <summary>
        /// Reads an unsigned UInt16 from the file
        /// </summary>
        /// <returns></returns>
        public ushort ReadUInt16()
        {
            try
            {
                return BitConverter.ToUInt16(ReadFromStream(2, true), 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadUInt16()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads an unsigned UInt32 from the file
        /// </summary>
        /// <returns></returns>
        public uint ReadUInt32()
        {
            try
            {
                return BitConverter.ToUInt32(ReadFromStream(4, true), 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadUInt32()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads an unsigned UInt64 from the file
        /// </summary>
        /// <returns></returns>
        public ulong ReadUInt64()
        {
            try
            {
                return BitConverter.ToUInt64(ReadFromStream(8, true), 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadUInt64()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads an single float from the file
        /// </summary>
        /// <returns></returns>
        public float ReadSingle()
        {
            try
            {
                return BitConverter.ToSingle(ReadFromStream(4, true), 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadSingle()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Reads an double from the file
        /// </summary>
        /// <returns></returns>
        public double ReadDouble()
        {
            try
            {
                return BitConverter.ToDouble(ReadFromStream(8, true), 0);
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "ReadDouble()", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns a DateTime!
        /// </summary>
        /// <returns></returns>
        public DateTime ReadDateTime()
        {
            // Ticks as written by Write(DateTime). DateTimeKind is not stored, so the value comes
            // back as Unspecified.
            return new DateTime(ReadInt64());
        }

        /// <summary>
        /// Returns a TimeSpan
        /// </summary>
        /// <returns></returns>
        public TimeSpan ReadTimeSpan()
        {
            return new TimeSpan(ReadInt64());
        }
        #endregion

        #region Write

        /// <summary>
        /// Writes a buffer to the Stream!
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="endianSensetive"></param>
        protected virtual void WriteToStream(byte[] buffer, bool endianSensetive)
        {
            if (endianSensetiveStream)
            {
                //big endian -> reverse array
                if (endianSensetive)
                {
                    // Reverses the caller's array in place. The BitConverter.GetBytes results
                    // passed by the writers are fresh, so that is harmless there.
                    Array.Reverse(buffer);
                }
            }

            if (encoder != null)
                encoder.WriteToStream(stream, buffer);
            else
                stream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Same as WriteToStream(byte[] buffer) but adds the length first
        /// </summary>
        /// <param name="buffer"></param>
        protected virtual void WriteAsArrayToStream(byte[] buffer)
        {
            // The length prefix uses Write(int) with byte-order handling, while the payload is
            // written as is. ReadByteArrayFromStream depends on this split.
            Write(buffer.Length);
            WriteToStream(buffer, false);
        }

        /// <summary>
        /// Writes a single byte to the stream!
        /// </summary>
        /// <param name="value"></param>
        protected virtual void WriteToStream(byte value)
        {
            if (encoder != null)
                value = encoder.Encode(value);

            stream.WriteByte(value);
        }

        /// <summary>
        /// The ref is not needed, since the list is only appended to. Reversal is in place on
        /// bytes, which the callers always create fresh.
        /// </summary>
        private void AddBytesToList(byte[] bytes, ref List<byte> list, bool endianSensetive)
        {
            if (endianSensetiveStream)
            {
                //convert in server byte order (reverse on clients conversion) if is Big Endian
                if (endianSensetive)
                {
                    Array.Reverse(bytes);
                }
            }

            foreach (byte singleByte in bytes)
            {
                list.Add(singleByte);
            }
        }

        /// <summary>
        /// Writes a single byte into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(byte value)
        {
            try
            {
                WriteToStream(value);

                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(byte)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same as Write(byte value)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool WriteByte(byte value)
        {
            try
            {
                WriteToStream(value);

                return true;
            }
            catch (Exception e)
            {
                // Logs under the same name as Write(byte), so log entries cannot tell the two
                // apart.
                logger.LogException(ToString(), "Write(byte)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a bool into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(bool value)
        {
            try
            {
                if (value)
                {
                    WriteToStream(1);
                }
                else
                {
                    WriteToStream(0);
                }

                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(bool)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a List of bools!
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool Write(List<bool> values)
        {
            return Write(values.ToArray());
        }

        /// <summary>
        /// Writes an array of bools!
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool Write(bool[] values)
        {
            try
            {
                List<byte> valueBytes = new List<byte>();

                // The count goes inside the blob, after the blob's own outer length. Readers
                // therefore see two lengths in a row.
                AddBytesToList(BitConverter.GetBytes(values.Length), ref valueBytes, true); //length of array

                for (int i = 0; i < values.Length; i++)
                {
                    // A bool is one byte, so reversal is moot, and BitConverter writes 1 for true.
                    AddBytesToList(BitConverter.GetBytes(values[i]), ref valueBytes, false); //bool
                }

                // Resolves to Write(byte[]), which prefixes the blob's byte length.
                return Write(valueBytes.ToArray());
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(Boolean[])", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Simply write a normal byte[] to the stream!
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool Write(byte[] values)
        {
            try
            {
                WriteAsArrayToStream(values);

                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(byte[])", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool Write(byte[] buffer, int offsetIndex, int length)
        {
            byte[] data = new byte[length];

            // Throws ArgumentException when offsetIndex plus length exceeds buffer.Length. That
            // exception is not caught by the logging handler.
            Array.Copy(buffer, offsetIndex, data, 0, length);

            return Write(data);
        }

        /// <summary>
        /// Writes a string into the stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(string value)
        {
            return Write(value, Encoding.UTF8);
        }

        /// <summary>
        /// Writes a string List into the stream!
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool Write(List<string> values)
        {
            return Write(values.ToArray());
        }

        /// <summary>
        /// Writes an array of strings into the stream!
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool Write(string[] values)
        {
            try
            {
                List<byte> valueBytes = new List<byte>();
                
                Encoding encoding = System.Text.Encoding.UTF8;

                // Header and counts are built with endian-sensitive reversal, as ReadStringList
                // reads them.
                AddBytesToList(BitConverter.GetBytes(65001), ref valueBytes, true);
                AddBytesToList(BitConverter.GetBytes(values.Length), ref valueBytes, true);

                for (int i = 0; i < values.Length; i++)
                {
                    // A null element throws here and fails the whole array write.
                    byte[] stringBytes = encoding.GetBytes(values[i]);

                    AddBytesToList(BitConverter.GetBytes(stringBytes.Length), ref valueBytes, true);
                    AddBytesToList(stringBytes, ref valueBytes, false);
                }

                return Write(valueBytes.ToArray());
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(string[])", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a string into the stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(string value, Encoding encoding)
        {
            try
            {
                // An empty string is written as a zero-length blob with no code-page header.
                // ReadString maps that back to "".
                if (value.Length > 0)
                {
                    byte[] bytes = encoding.GetBytes(value);
                    byte[] output = new byte[bytes.Length + 4];

                    // The check comes after encoding, so a non-UTF-8 encoding is rejected only
                    // after GetBytes has already run.
                    if (encoding != Encoding.UTF8)
                    {
                        throw new ArgumentOutOfRangeException("This QUARAREN configuration only supports UTF8");
                    }

                    // The header follows the stream's byte order, as ReadString reads it.
                    byte[] header = BitConverter.GetBytes(65001);
                    if (endianSensetiveStream)
                        Array.Reverse(header);
                    header.CopyTo(output, 0);
                    bytes.CopyTo(output, 4);

                    return Write(output);
                }
                else
                {
                    byte[] output = new byte[0];
                    return Write(output);
                }
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(string)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a sbyte into the stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(sbyte value)
        {
            try
            {
                // Offset by 128 so the stored byte is unsigned: -128 becomes 0 and 127 becomes
                // 255. ReadSByte undoes this.
                WriteToStream((byte)(value + 128));
                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(SByte)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a char into the stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(char value)
        {
            try
            {
                WriteToStream(BitConverter.GetBytes(value), true);
                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(Char)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes an Int16 into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(short value)
        {
            try
            {
                WriteToStream(BitConverter.GetBytes(value), true);
                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(Int16)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a List of Int32 into the Stream!
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool Write(List<int> values)
        {
            return Write(values.ToArray());
        }

        /// <summary>
        /// Writes an array of integers into the Stream!
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool Write(int[] values)
        {
            try
            {
                List<byte> valueBytes = new List<byte>();

                AddBytesToList(BitConverter.GetBytes(values.Length), ref valueBytes, true); //length of array

                for (int i = 0; i < values.Length; i++)
                {
                    AddBytesToList(BitConverter.GetBytes(values[i]), ref valueBytes, true); //single integer
                }

                return Write(valueBytes.ToArray());
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(Int32[])", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes an Int32 into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(int value)
        {
            try
            {
                WriteToStream(BitConverter.GetBytes(value), true);

                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(Int32)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes an Int64 into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(long value)
        {
            try
            {
                WriteToStream(BitConverter.GetBytes(value), true);
                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(Int64)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes an UInt16 into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(ushort value)
        {
            try
            {
                WriteToStream(BitConverter.GetBytes(value), true);
                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(IßUInt16)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes an UInt32 into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(uint value)
        {
            try
            {
                WriteToStream(BitConverter.GetBytes(value), true);
                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(UInt32)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes an UInt64 into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(ulong value)
        {
            try
            {
                WriteToStream(BitConverter.GetBytes(value), true);
                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(UInt64)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a float into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(float value)
        {
            try
            {
                WriteToStream(BitConverter.GetBytes(value), true);
                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(Single)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a double into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(double value)
        {
            try
            {
                WriteToStream(BitConverter.GetBytes(value), true);
                return true;
            }
            catch (Exception e)
            {
                logger.LogException(ToString(), "Write(Double)", e);
                //handle in external callers!
                if (ThrowException)
                {
                    throw e;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes a IGSerializable into the Stream
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(IGSerializable value)
        {
            // The serialized bytes go in as a length-prefixed blob. Read them back with ReadBytes.
            return Write(value.ToBytes());
        }

        /// <summary>
        /// Writes a DateTime into the Stream!
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Write(DateTime value)
        {
            return Write(value.Ticks);
        }

        public bool Write(TimeSpan value)
        {
            return Write(value.Ticks);
        }
        #endregion
    }
}
