using System;
using QUARAREN.Security;
using Xunit;

namespace Security.Tests
{
    public class CipherTests
    {
        private static byte[] Bytes(int length, int seed)
        {
            byte[] bytes = new byte[length];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        [Theory]
        [InlineData(SecurityLevel.Low)]
        [InlineData(SecurityLevel.Medium)]
        [InlineData(SecurityLevel.High)]
        public void DirectDecoderGivesBackWhatDirectEncoderEncoded(SecurityLevel level)
        {
            DirectEncoder encoder = new DirectEncoder(level);
            DirectDecoder decoder = new DirectDecoder(level);

            foreach (int length in new[] { 1, 4, 8, 11, 50 })
            {
                byte[] input = Bytes(length, length);
                byte[] encoded = encoder.Encode((byte[])input.Clone());

                Assert.NotEqual(input, encoded);
                Assert.Equal(input, decoder.Encode(encoded));
            }
        }
    }
}
