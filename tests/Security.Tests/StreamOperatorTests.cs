/*
 * Round-trips every StreamOperator Write overload through memory streams and a file, plain and
 * encoded, in both byte orders. WriteAll and ReadAll run in lockstep: each read consumes exactly
 * what the matching write produced, so any change to one must be made at the same place in the
 * other. OneByteAtATimeStream makes every underlying read return a single byte, which proves that
 * reads loop until they are complete. The remaining tests fix the exact big-endian layout, check
 * that encoder/decoder pairs match, check failure handling with and without throwing, and check
 * that impossible length prefixes are refused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using QUARAREN;
using QUARAREN.IO;
using QUARAREN.Security;
using Xunit;

namespace Security.Tests
{
    public class StreamOperatorTests
    {
        /// <summary>
        /// Minimal IGSerializable whose bytes are X then Y. SetFromBytes needs at least two bytes.
        /// </summary>
        private class Point : IGSerializable
        {
            public byte X, Y;

            public byte[] ToBytes()
            {
                return new byte[] { X, Y };
            }

            public void SetFromBytes(byte[] values)
            {
                X = values[0];
                Y = values[1];
            }
        }

        /// <summary>
        /// Hands out at most one byte a call, as a network stream may.
        /// </summary>
        private class OneByteAtATimeStream : MemoryStream
        {
            public OneByteAtATimeStream(byte[] buffer)
                : base(buffer)
            {
            }

            /// <summary>
            /// Capping every read at one byte means a caller that issued a single Read and expected
            /// a full buffer would get wrong data.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count)
            {
                return base.Read(buffer, offset, Math.Min(count, 1));
            }

            /// <summary>
            /// The Span overload is capped too, so neither Read form can hand out more than one
            /// byte.
            /// </summary>
            public override int Read(Span<byte> buffer)
            {
                return base.Read(buffer.Slice(0, Math.Min(buffer.Length, 1)));
            }
        }

        /// <summary>
        /// A fixed timestamp lets ReadDateTime be compared for exact equality.
        /// </summary>
        private static readonly DateTime Date = new DateTime(2012, 3, 4, 5, 6, 7);

        /// <summary>
        /// Writes one value through each Write overload, in the order ReadAll reads them.
        /// </summary>
        private static void WriteAll(StreamOperator so)
        {
            Assert.True(so.Write(true));
            Assert.True(so.Write(false));
            Assert.True(so.Write(new bool[] { true, false, true }));
            Assert.True(so.Write(new List<bool> { false, true }));
            Assert.True(so.Write((byte)200));
            Assert.True(so.WriteByte(7));
            Assert.True(so.Write(new byte[] { 1, 2, 3, 250 }));
            // Offset 1 and count 3 write only 8, 7 and 6.
            Assert.True(so.Write(new byte[] { 9, 8, 7, 6, 5 }, 1, 3));
            Assert.True(so.Write("Grüße, QUARAREN"));
            // The empty string must round-trip as "", which ReadAll distinguishes from the null
            // returned on failure.
            Assert.True(so.Write(""));
            // A string written with an explicit UTF8 encoding is read back by the parameterless
            // ReadString.
            Assert.True(so.Write("utf8", Encoding.UTF8));
            Assert.True(so.Write(new string[] { "a", "", "bc" }));
            Assert.True(so.Write(new List<string> { "x", "yz" }));
            Assert.True(so.Write((sbyte)-100));
            Assert.True(so.Write('Ä'));
            Assert.True(so.Write((short)-12345));
            Assert.True(so.Write(new int[] { 1, -2, 256, int.MaxValue }));
            Assert.True(so.Write(new List<int> { 65536 }));
            Assert.True(so.Write(-123456789));
            Assert.True(so.Write(-1234567890123L));
            Assert.True(so.Write((ushort)65000));
            Assert.True(so.Write(4000000000u));
            Assert.True(so.Write(18000000000000000000ul));
            Assert.True(so.Write(1.5f));
            Assert.True(so.Write(-2.25e100));
            // ReadAll reads this back with ReadBytes, so writing an IGSerializable must give the
            // same length-prefixed layout as Write(byte[]).
            Assert.True(so.Write(new Point { X = 3, Y = 4 }));
            Assert.True(so.Write(Date));
            Assert.True(so.Write(TimeSpan.FromMinutes(90)));
        }

        private static void ReadAll(StreamOperator so)
        {
            Assert.True(so.ReadBoolean());
            Assert.False(so.ReadBoolean());
            Assert.Equal(new bool[] { true, false, true }, so.ReadBooleanArray());
            Assert.Equal(new List<bool> { false, true }, so.ReadBooleanList());
            Assert.Equal(200, so.ReadByte());
            Assert.Equal(7, so.ReadByte());
            Assert.Equal(new byte[] { 1, 2, 3, 250 }, so.ReadBytes());
            byte[] buffer = new byte[5];
            // The three bytes from Write(byte[], 1, 3) land at indices 2 to 4, and the first two
            // stay zero.
            so.ReadBytes(buffer, 2);
            Assert.Equal(new byte[] { 0, 0, 8, 7, 6 }, buffer);
            Assert.Equal("Grüße, QUARAREN", so.ReadString());
            Assert.Equal("", so.ReadString());
            Assert.Equal("utf8", so.ReadString());
            Assert.Equal(new string[] { "a", "", "bc" }, so.ReadStringArray());
            Assert.Equal(new List<string> { "x", "yz" }, so.ReadStringList());
            Assert.Equal(-100, so.ReadSByte());
            Assert.Equal('Ä', so.ReadChar());
            Assert.Equal(-12345, so.ReadInt16());
            Assert.Equal(new int[] { 1, -2, 256, int.MaxValue }, so.ReadInt32Array());
            Assert.Equal(new List<int> { 65536 }, so.ReadInt32List());
            Assert.Equal(-123456789, so.ReadInt32());
            Assert.Equal(-1234567890123L, so.ReadInt64());
            Assert.Equal(65000, so.ReadUInt16());
            Assert.Equal(4000000000u, so.ReadUInt32());
            Assert.Equal(18000000000000000000ul, so.ReadUInt64());
            Assert.Equal(1.5f, so.ReadSingle());
            Assert.Equal(-2.25e100, so.ReadDouble());
            Point point = new Point();
            point.SetFromBytes(so.ReadBytes());
            Assert.Equal(3, point.X);
            Assert.Equal(4, point.Y);
            Assert.Equal(Date, so.ReadDateTime());
            Assert.Equal(TimeSpan.FromMinutes(90), so.ReadTimeSpan());
        }

        /// <summary>
        /// Returns the raw bytes, so tests can compare plain and encoded output or feed it to a
        /// second reader.
        /// </summary>
        private static byte[] Written(bool endianSensitive, SecurityEncoder encoder)
        {
            MemoryStream stream = new MemoryStream();
            WriteAll(new StreamOperator(stream, true, null, endianSensitive, encoder));
            return stream.ToArray();
        }

        private static byte[] Password()
        {
            return Encoding.UTF8.GetBytes("stream password");
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EveryWriteIsReadBack(bool endianSensitive)
        {
            // The same bytes are read once from a normal stream and once one byte at a time. Both
            // must decode the same way.
            ReadAll(new StreamOperator(new MemoryStream(Written(endianSensitive, null)), true, null, endianSensitive));
            ReadAll(new StreamOperator(new OneByteAtATimeStream(Written(endianSensitive, null)), true, null, endianSensitive));
        }

        [Fact]
        public void EndianSensitiveStreamReversesMultiByteValues()
        {
            MemoryStream stream = new MemoryStream();
            new StreamOperator(stream, true, null, true).Write(new int[] { 1 });

            // Outer length 8, then count 1 and the value 1, each most significant byte first.
            Assert.Equal(new byte[] { 0, 0, 0, 8, 0, 0, 0, 1, 0, 0, 0, 1 }, stream.ToArray());
        }

        [Theory]
        [InlineData(SecurityLevel.Low, false)]
        [InlineData(SecurityLevel.Medium, true)]
        [InlineData(SecurityLevel.High, false)]
        [InlineData(SecurityLevel.High, true)]
        public void ChainEncodedStreamIsReadBackWithChainDecoder(SecurityLevel level, bool endianSensitive)
        {
            // These cases pair each security level with a byte order, and the decoder must use the
            // same password and level as the encoder.
            byte[] encoded = Written(endianSensitive, new ChainEncoder(Password(), null, level));

            // The encoded bytes must differ from the plain ones; otherwise the round trip would
            // pass without any encoding taking place.
            Assert.NotEqual(Written(endianSensitive, null), encoded);

            StreamOperator reader = new StreamOperator(new OneByteAtATimeStream(encoded), true, null, endianSensitive);
            // Attaching the decoder after construction checks SetEncoder. The single-byte stream
            // shows that decoding copes with short reads.
            reader.SetEncoder(new ChainDecoder(Password(), null, level));
            ReadAll(reader);
        }

        [Fact]
        public void DirectEncodedArrayWrittenTwiceIsReadBackTwiceAndLeftUnchanged()
        {
            byte[] values = { 1, 2, 3, 4, 5, 6, 7, 8 };
            MemoryStream stream = new MemoryStream();
            StreamOperator writer = new StreamOperator(stream, true, null, false, new DirectEncoder(SecurityLevel.Low));
            writer.Write(values);
            writer.Write(values);

            // Encoding must not change the caller's array. The array is written twice, so a change
            // made during the first write would show up when the second copy is read back.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, values);

            StreamOperator reader = new StreamOperator(new MemoryStream(stream.ToArray()), true, null, false, new DirectDecoder(SecurityLevel.Low));
            Assert.Equal(values, reader.ReadBytes());
            Assert.Equal(values, reader.ReadBytes());
        }

        [Fact]
        public void FailingCallsReturnTheDefaultAndAreLoggedWhenNotThrowing()
        {
            MemoryStream stream = new MemoryStream();
            stream.Close();
            Logger logger = new Logger();
            // The false flag makes failures return default values and go to the logger, and the
            // closed stream makes every call fail.
            StreamOperator so = new StreamOperator(stream, false, logger, true);

            Assert.Equal(0, so.ReadInt32());
            Assert.Equal('\0', so.ReadChar());
            // A failed ReadString gives null, and a failed Write gives false.
            Assert.Null(so.ReadString());
            Assert.False(so.Write("text"));
            Assert.False(so.Write(new int[] { 1 }));

            // Log entries name the failing method. The write failures are logged under
            // "Write(byte[])".
            Assert.Contains(logger.Logging, entry => entry.Contains("[Exception]") && entry.Contains("ReadChar()"));
            Assert.Contains(logger.Logging, entry => entry.Contains("Write(byte[])"));

            so.ThrowException = true;
            // Turning ThrowException on at runtime lets the ObjectDisposedException from the
            // closed stream reach the caller.
            Assert.Throws<ObjectDisposedException>(() => so.ReadInt32());
        }

        [Theory]
        [InlineData(-1)]
        [InlineData(1000)]
        public void InvalidArrayLengthIsRefused(int length)
        {
            MemoryStream stream = new MemoryStream();
            StreamOperator so = new StreamOperator(stream, true, null);
            // The length prefix is either negative or far larger than the single byte that
            // follows. ReadBytes must refuse both.
            so.Write(length);
            so.Write((byte)1);
            // Rewinding lets the same operator read back what it has just written.
            stream.Position = 0;

            Assert.Throws<ArgumentOutOfRangeException>(() => so.ReadBytes());
        }

        [Fact]
        public void FileStreamOperatorReadsBackAnEncodedFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "quararen-" + Guid.NewGuid() + ".bin");
            try
            {
                StreamOperator writer = FileStreamOperator.GetSaveStream(path, null, true, new ChainEncoder(Password(), null, SecurityLevel.High));
                WriteAll(writer);
                // The writer is closed before the file is read back by File.ReadAllBytes and the
                // load stream.
                writer.Close();

                // The file must differ from the plain big-endian output, which shows that the
                // ChainEncoder was applied.
                Assert.NotEqual(Written(true, null), File.ReadAllBytes(path));

                StreamOperator reader = FileStreamOperator.GetLoadStream(path, null, true, new ChainDecoder(Password(), null, SecurityLevel.High));
                ReadAll(reader);
                reader.Close();
            }
            finally
            {
                // Deleting in finally removes the temporary file even when an assertion fails.
                File.Delete(path);
            }
        }
    }
}
