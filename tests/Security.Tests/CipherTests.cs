/*
 * Checks the QUARAREN.Security coders. Each decoder must give back what its encoder made, at every
 * level, over many lengths and repeated rounds. Direct coders must give the same bytes on every
 * call, a wrong password must not decode, and a key code needs a password. Inputs come from seeded
 * generators, so each run sees the same bytes.
 */
using System;
using System.Text;
using QUARAREN.Security;
using Xunit;

namespace Security.Tests
{
    public class CipherTests
    {
        /// <summary>
        /// Sizes from one byte up to 200, odd ones included; every size is encoded in every round.
        /// </summary>
        private static readonly int[] Lengths = { 1, 2, 4, 8, 10, 11, 12, 23, 50, 200 };

        private static byte[] Bytes(int length, int seed)
        {
            byte[] bytes = new byte[length];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        private static byte[] Password(string password)
        {
            return Encoding.UTF8.GetBytes(password);
        }

        /// <summary>
        /// Encodes values of every length, several rounds on the same pair as a stream does, and
        /// decodes each one right after it was encoded.
        /// </summary>
        private static void AssertRoundTrips(SecurityEncoder encoder, SecurityEncoder decoder)
        {
            for (int round = 0; round < 20; round++)
            {
                foreach (int length in Lengths)
                {
                    // The seed round*1000+length is different for each pair because no length
                    // reaches 1000; round 2 with length 23 uses seed 2023.
                    byte[] input = Bytes(length, round * 1000 + length);
                    byte[] encoded = encoder.Encode(input);

                    // Only inputs longer than two bytes are required to change when encoded.
                    if (length > 2)
                        Assert.NotEqual(input, encoded);
                    // The decoder is driven through the same Encode method as the encoder.
                    Assert.Equal(input, decoder.Encode(encoded));
                }
            }
        }

        [Theory]
        [InlineData(SecurityLevel.Low)]
        [InlineData(SecurityLevel.Medium)]
        [InlineData(SecurityLevel.High)]
        public void DirectDecoderGivesBackWhatDirectEncoderEncoded(SecurityLevel level)
        {
            AssertRoundTrips(new DirectEncoder(level), new DirectDecoder(level));
        }

        [Theory]
        [InlineData(SecurityLevel.Medium)]
        [InlineData(SecurityLevel.High)]
        public void DirectEncoderAndDecoderGiveTheSameBytesOnEveryCall(SecurityLevel level)
        {
            byte[] input = Bytes(23, 1);
            DirectEncoder encoder = new DirectEncoder(level);
            byte[] encoded = encoder.Encode(input);
            // A second call on the same coder with the same input must give the same bytes, so the
            // result doesn't depend on earlier calls.
            Assert.Equal(encoded, encoder.Encode(input));

            DirectDecoder decoder = new DirectDecoder(level);
            Assert.Equal(input, decoder.Encode(encoded));
            Assert.Equal(input, decoder.Encode(encoded));
        }

        [Theory]
        [InlineData(SecurityLevel.Low)]
        [InlineData(SecurityLevel.Medium)]
        [InlineData(SecurityLevel.High)]
        public void ChainDecoderGivesBackWhatChainEncoderEncoded(SecurityLevel level)
        {
            foreach (string password in new[] { "a", "secret", "Ein längeres Passwort 123" })
            {
                AssertRoundTrips(new ChainEncoder(Password(password), null, level), new ChainDecoder(Password(password), null, level));
                // Each password is tried again with a second byte array given to both sides.
                AssertRoundTrips(new ChainEncoder(Password(password), Password("extra"), level), new ChainDecoder(Password(password), Password("extra"), level));
            }
        }

        [Fact]
        public void KeyCodeSetAgainGivesTheSameCipher()
        {
            ChainEncoder encoder = new ChainEncoder(Password("secret"), null, SecurityLevel.High);
            // A key code built from the same password, set on a coder that already has one, must
            // leave it matching a freshly made partner.
            encoder.SetKeyCode(new KeyCode(Password("secret"), null));
            AssertRoundTrips(encoder, new ChainDecoder(Password("secret"), null, SecurityLevel.High));

            ChainDecoder decoder = new ChainDecoder(Password("secret"), null, SecurityLevel.High);
            decoder.SetKeyCode(new KeyCode(Password("secret"), null));
            AssertRoundTrips(new ChainEncoder(Password("secret"), null, SecurityLevel.High), decoder);
        }

        [Theory]
        [InlineData(SecurityLevel.Medium)]
        [InlineData(SecurityLevel.High)]
        public void ChainDecoderWithAnotherPasswordDoesNotGiveTheInputBack(SecurityLevel level)
        {
            byte[] input = Bytes(50, 7);
            byte[] encoded = new ChainEncoder(Password("right"), null, level).Encode(input);

            Assert.NotEqual(input, new ChainDecoder(Password("wrong"), null, level).Encode(encoded));
        }

        [Fact]
        public void KeyCodeWithoutPasswordThrows()
        {
            // Assert.Throws checks the exact type, so these calls must throw Exception itself and
            // not a subclass; an empty password throws just as a null one does.
            Assert.Throws<Exception>(() => new KeyCode(null, null));
            Assert.Throws<Exception>(() => new ChainEncoder(new byte[0], null, SecurityLevel.High));
        }
    }
}
