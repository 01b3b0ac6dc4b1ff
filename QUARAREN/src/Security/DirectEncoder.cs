/*
 * Encodes a byte array into a new array of the same length, with the work set by the SecurityLevel
 * property and by the input length. Encode first picks a fixed key row by level and length and
 * rebuilds the sBox field from baseSBox, shifting it by key bytes for Medium and High. It then
 * walks the input once, rewriting each byte from a case chosen by the key and the previous input
 * byte, and writes a substituted form of the result into the array it returns. Substitute reads
 * the sBox field that Encode has just rebuilt, and TryGetByte reads earlier bytes that this call
 * has already rewritten. Fixed pair swaps then reorder the result, with more passes at higher
 * levels.
 */
namespace QUARAREN.Security
{
    /// <summary>
    /// Represents the class used to encode byte arrays.
    /// </summary>
    public class DirectEncoder : SecurityEncoder
    {
        #region Private Variable Declarations

        /// <summary>
        /// The byte array used to substitute bytes.
        /// </summary>
        private byte[] sBox;

        /// <summary>
        /// The base S-Box.
        /// </summary>
        private readonly byte[] baseSBox = 
            {
                0x33, 0xBD, 0x01, 0xBB, 0x49,
                0x64, 0x57, 0x3A, 0xED, 0x0F,
                0xAB, 0x66, 0x1F, 0x98, 0xEB,
                0x5F, 0x14, 0x1B, 0xFD, 0x6D,
                0x2E, 0xB2, 0x06, 0xD0, 0x37,
                0x82, 0xFE, 0x86, 0xE6, 0xE2,
                0xEC, 0xC8, 0xD4, 0x0B, 0xAA,
                0x43, 0x96, 0xE1, 0xB1, 0x54,
                0x8B, 0x2B, 0xCC, 0x71, 0x30,
                0x28, 0xC7, 0x51, 0x04, 0xFB,
                0x11, 0x59, 0xB4, 0x07, 0x2C,
                0xBF, 0x47, 0x92, 0x41, 0x84,
                0xBC, 0xDA, 0x26, 0xDB, 0x62,
                0x6B, 0xCE, 0xF0, 0x9A, 0xFC,
                0xAF, 0x58, 0x70, 0xB3, 0x88,
                0x4D, 0x5E, 0x6C, 0x5C, 0x55,
                0x0C, 0x34, 0xB0, 0x13, 0x29,
                0xE4, 0xA6, 0xC3, 0x24, 0x4B,
                0x8D, 0x0D, 0xC9, 0x22, 0xD1,
                0x93, 0xBE, 0x6E, 0x3C, 0x9B,
                0xDC, 0x8F, 0xCA, 0xE3, 0x39,
                0x4C, 0x48, 0xAC, 0x4F, 0xBA,
                0x12, 0x1C, 0x9C, 0x75, 0x56,
                0xFF, 0x9D, 0x02, 0xF3, 0xEE,
                0x85, 0x7B, 0x61, 0x65, 0x8E,
                0xD7, 0x67, 0xD3, 0xD2, 0x40,
                0xE0, 0xDD, 0xC6, 0x10, 0x21,
                0xF1, 0x1E, 0xC0, 0xCF, 0xA0,
                0x8A, 0xE9, 0xB6, 0x50, 0x25,
                0x27, 0x74, 0x5A, 0x17, 0xC5,
                0xA8, 0xCB, 0x52, 0x08, 0x3B,
                0x0A, 0x2D, 0xE8, 0xB9, 0x5B,
                0xF6, 0x46, 0x63, 0x6F, 0x38,
                0x36, 0xC4, 0x91, 0x7C, 0x68,
                0x19, 0x9E, 0xDE, 0x35, 0xF9,
                0x9F, 0x87, 0xAE, 0xD6, 0x69,
                0x15, 0xD8, 0xB5, 0xF7, 0xD5,
                0x77, 0x18, 0x42, 0xA4, 0xF2,
                0x7A, 0x79, 0x81, 0xA7, 0xA1,
                0x4A, 0xA2, 0xC1, 0x99, 0xF8,
                0x53, 0x3F, 0xAD, 0xC2, 0x16,
                0x8C, 0x90, 0xCD, 0xF4, 0x45,
                0x1D, 0xFA, 0x78, 0xF5, 0x76,
                0xDF, 0x7D, 0x32, 0x97, 0x83,
                0x73, 0x7F, 0x44, 0x2F, 0x2A,
                0xD9, 0x4E, 0xEA, 0x23, 0xB7,
                0xE5, 0x3D, 0x3E, 0xA3, 0x20,
                0x09, 0xA5, 0xB8, 0xE7, 0x05,
                0x1A, 0x5D, 0x94, 0x72, 0x7E,
                0x80, 0x89, 0x95, 0x00, 0x0E,
                0xA9, 0x03, 0x6A, 0x31, 0xEF,
                0x60
            };

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the DirectEncoder class using the provided security level as the default for encoding.
        /// </summary>
        /// <param name="defaultSecurityLevel">The security level to use as the default.</param>
        public DirectEncoder(SecurityLevel defaultSecurityLevel)
            : base(defaultSecurityLevel)
        {
        }

        #endregion

        /// <summary>
        /// Encodes the provided byte array.
        /// </summary>
        /// <param name="bytesToEncode">The array of bytes to encode.</param>
        /// <returns>The encoded byte array.</returns>
        public override byte[] Encode(byte[] bytesToEncode)
        {
            // Work on a copy, so that the caller's array stays as it was.
            bytesToEncode = (byte[])bytesToEncode.Clone();

            // Create a new byte array to store values in for the XOR CRC.
            byte[] xorCRC = new byte[bytesToEncode.Length];

            // Create the byte array to use for encoding.
            byte[] encodeKey = null;

            // Create the variable to use to determine the current index in the encodeKey array that is in use.
            int encodeKeyPosition = 0;

            // Only the High, Medium and Low sections assign encodeKey, and every step after this
            // switch reads it, so Encode relies on the level being one of these three. The key
            // length grows with the level: ten bytes for High, eight for Medium and six for Low.
            // That length is where encodeKeyPosition wraps in the main loop.
            switch (this.SecurityLevel)
            {
                // For High the key is one of eight fixed ten-byte rows. The bytes at index 1 and
                // index 3 of the chosen row also shift the sBox further down. The row therefore
                // affects both which case runs for each byte and what every Substitute call
                // returns.
                case SecurityLevel.High:
                    // The input length chooses the row. Lengths 1 to 7 each have their own row,
                    // while an empty input and every input of 8 or more bytes share the default
                    // row. A 7-byte and an 8-byte input are encoded with different keys, but a
                    // 9-byte and a 900-byte input use the same one.
                    switch (bytesToEncode.Length)
                    {
                        case 1:
                            encodeKey = new byte[] { 0x00, 0x04, 0xC8, 0x77, 0xFC, 0x6D, 0xC9, 0x06, 0x42, 0x7D };
                            break;
                        case 2:
                            encodeKey = new byte[] { 0x56, 0x3C, 0xA6, 0x91, 0x72, 0x49, 0x18, 0x06, 0x3D, 0x8E };
                            break;
                        case 3:
                            encodeKey = new byte[] { 0x0F, 0xB7, 0xA4, 0x3D, 0x46, 0x52, 0x30, 0x42, 0xC4, 0x7D };
                            break;
                        case 4:
                            encodeKey = new byte[] { 0xF3, 0xCB, 0x24, 0xBF, 0x69, 0x32, 0x78, 0x75, 0x6C, 0xB3 };
                            break;
                        case 5:
                            encodeKey = new byte[] { 0x2A, 0x97, 0x6D, 0x4F, 0x08, 0x57, 0xBC, 0x57, 0x95, 0x73 };
                            break;
                        case 6:
                            encodeKey = new byte[] { 0xE1, 0x6D, 0x4F, 0xA4, 0xA6, 0x8E, 0x50, 0x24, 0x6D, 0x30 };
                            break;
                        case 7:
                            encodeKey = new byte[] { 0xEE, 0x08, 0x18, 0xCE, 0xFA, 0x9D, 0x81, 0x77, 0x50, 0xB4 };
                            break;
                        // The default row also covers length 0. With an empty input the main loop
                        // and every swap loop run zero times, so Encode returns an empty array.
                        // The row is still read once, for the sBox shift.
                        default:
                            encodeKey = new byte[] { 0xFA, 0x78, 0xC4, 0x78, 0xC3, 0x42, 0x32, 0x46, 0xCB, 0x29 };
                            break;
                    }
                    // The inner length switch sets encodeKey on every path, its default included,
                    // so after this break a High key is always present.
                    break;

                // Medium uses eight-byte rows, chosen by the same length rule as High. Only the
                // byte at index 1 of the row shifts the sBox for this level; the byte at index 3
                // is not used for that here.
                case SecurityLevel.Medium:
                    switch (bytesToEncode.Length)
                    {
                        case 1:
                            encodeKey = new byte[] { 0xFA, 0x78, 0x42, 0xC3, 0x46, 0xCB, 0x29, 0x78 };
                            break;

                        case 2:
                            encodeKey = new byte[] { 0x2A, 0x08, 0x4F, 0x57, 0xBC, 0x95, 0x73, 0x97 };
                            break;

                        case 3:
                            encodeKey = new byte[] { 0x6D, 0x00, 0x04, 0xC8, 0x77, 0xC9, 0xFC, 0x06 };
                            break;

                        case 4:
                            encodeKey = new byte[] { 0x0F, 0xB7, 0x46, 0x3D, 0x52, 0x7D, 0x30, 0xC4 };
                            break;

                        case 5:
                            encodeKey = new byte[] { 0x50, 0xEE, 0x08, 0xCE, 0x18, 0x9D, 0x81, 0xB4 };
                            break;

                        case 6:
                            encodeKey = new byte[] { 0xF3, 0xBF, 0x24, 0x69, 0x3A, 0x6C, 0x75, 0xB3 };
                            break;

                        case 7:
                            encodeKey = new byte[] { 0xE1, 0xA4, 0x24, 0xA6, 0x6D, 0x4F, 0x8E, 0x30 };
                            break;

                        // Empty inputs and inputs of 8 bytes or more fall here. With an eight-byte
                        // row, encodeKeyPosition runs 0 to 7 and returns to 0 at input index 8, 16
                        // and so on.
                        default:
                            encodeKey = new byte[] { 0x49, 0x56, 0x3C, 0x91, 0xA6, 0x72, 0x18, 0x06 };
                            break;
                    }
                    break;

                // Low uses six-byte rows, again chosen by input length. Its sBox stays an
                // unshifted copy of baseSBox, so for Low the row only steers which case of the Low
                // switch runs further down.
                case SecurityLevel.Low:
                    switch (bytesToEncode.Length)
                    {
                        case 1:
                            encodeKey = new byte[] { 0x2A, 0x08, 0x57, 0xBC, 0x95, 0x97 };
                            break;

                        case 2:
                            encodeKey = new byte[] { 0xEE, 0x08, 0xCE, 0x9D, 0x81, 0xB4 };
                            break;

                        case 3:
                            encodeKey = new byte[] { 0xFA, 0x78, 0x42, 0x46, 0xCB, 0x29 };
                            break;

                        case 4:
                            encodeKey = new byte[] { 0xE1, 0x24, 0xA6, 0x6D, 0x8E, 0x30 };
                            break;

                        case 5:
                            encodeKey = new byte[] { 0x56, 0x3C, 0x91, 0xA6, 0x18, 0x06 };
                            break;

                        case 6:
                            encodeKey = new byte[] { 0x0F, 0x3D, 0x52, 0x7D, 0x30, 0xC4 };
                            break;

                        case 7:
                            encodeKey = new byte[] { 0xF3, 0xBF, 0x69, 0x6C, 0x75, 0xB3 };
                            break;

                        // Empty and long Low inputs share this row. For a 14-byte Low input the
                        // key positions run 0 to 5, 0 to 5, then 0 and 1, so input bytes 0, 6 and
                        // 12 all use the row's first byte.
                        default:
                            encodeKey = new byte[] { 0x6D, 0x04, 0xC8, 0x77, 0xFC, 0x06 };
                            break;
                    }
                    break;
            }

            // Offset a copy of the base S-Box using the key byte at index 1.
            sBox = (byte[])baseSBox.Clone();
            // Reading index 1 needs a key of at least two bytes, which every row above has. For
            // Medium and High this value is added to each sBox entry; no bitwise combining takes
            // place. For Low it is read but not applied.
            byte sBoxXORByte = encodeKey[1];
            // Low leaves sBox equal to baseSBox. The table is rebuilt from baseSBox on every call,
            // so the shift from one call never carries over into the next, whatever level or
            // length the earlier call had.
            if (this.SecurityLevel != SecurityLevel.Low)
            {
                // The bound of 256 matches baseSBox, which has 256 entries, one for each byte
                // value. That size is what lets Substitute index the table with any byte and stay
                // in range.
                for (int sBoxIndex = 0; sBoxIndex < 256; sBoxIndex++)
                {
                    // The byte cast wraps the sum modulo 256. With a key byte of 0x10, an entry of
                    // 0xF8 becomes 0x108 and is stored as 0x08, while an entry of 0x20 becomes
                    // 0x30.
                    sBox[sBoxIndex] = (byte)(sBox[sBoxIndex] + sBoxXORByte);
                }

                // High shifts the whole table a second time, by the key byte at index 3. Both
                // passes add to every entry, so the net effect equals one shift by the sum of the
                // two key bytes modulo 256. For key bytes 0x90 and 0x80 that is a shift of 0x10.
                if (this.SecurityLevel == SecurityLevel.High)
                {
                    // The same local holds the second shift amount. Index 3 exists in every
                    // ten-byte High row.
                    sBoxXORByte = encodeKey[3];
                    for (int sBoxIndex = 0; sBoxIndex < 256; sBoxIndex++)
                    {
                        // The second addition also wraps. An entry of 0xF0 shifted first by 0x20
                        // becomes 0x10, and a further shift of 0x30 leaves it at 0x40.
                        sBox[sBoxIndex] = (byte)(sBox[sBoxIndex] + sBoxXORByte);
                    }
                }
            }

            // Encode the characters and populate the xorCRC array.
            byte lastXorCRCByte = 0;
            // Both increments run at the end of every pass, the continue paths of High and Medium
            // included, so the key position moves one step for each input byte. lastXorCRCByte
            // starts at 0, so the case for the first byte depends only on the first key byte and,
            // for High and Medium, on the shifted sBox.
            for (int currentIndex = 0; currentIndex < bytesToEncode.Length; encodeKeyPosition++, currentIndex++)
            {
                // chThis is read from the working copy before this slot is overwritten at the end
                // of the iteration. Slots before currentIndex already hold encoded values, and
                // those are what the neighbor lookups through TryGetByte see.
                byte chThis = bytesToEncode[currentIndex];
                // The check runs before the key is read, so the position returns to 0 as soon as
                // it reaches the key length. With a ten-byte High key, input index 10 uses key
                // position 0 again and index 11 uses position 1.
                if (encodeKeyPosition >= encodeKey.Length)
                {
                    encodeKeyPosition = 0;
                }

                // High and Medium each finish the byte inside their own section and end with
                // continue, which skips the shared switch after this one. Low breaks out of this
                // switch instead, so only Low bytes reach the shared switch.
                switch(this.SecurityLevel)
                {
                    // encodeKeyPosition has just been wrapped, so indexing the ten-byte row with
                    // it stays in range.
                    case SecurityLevel.High:
                        // The selector chains two lookups through the shifted sBox, adding the
                        // previous input byte before each lookup and once more at the end, with
                        // every stage cut to a byte. With key byte 0x10 and previous byte 0x20,
                        // the first lookup reads sBox[0x30]. If that gives 0x50, the second reads
                        // sBox[0x70]. If that gives 0xF0, the selector is 0xF0 + 0x20 = 0x110,
                        // stored as 0x10.
                        byte securityByte = (byte)(Substitute((byte)(Substitute((byte)(encodeKey[encodeKeyPosition] + lastXorCRCByte)) + lastXorCRCByte)) + lastXorCRCByte);
                        // Every byte value from 0x00 to 0xFF has a case, and C# rejects duplicate
                        // case labels, so exactly one case runs and chThis is always rewritten.
                        // Each case first stores the unencoded byte in lastXorCRCByte, which forms
                        // the next byte's selector. It then adds or subtracts a constant and
                        // either an earlier encoded byte or that byte's substitution.
                        switch (securityByte) // Switch for 256 different possibilities.
                        {
                            // This case looks back four positions. At currentIndex 0 TryGetByte
                            // gives 0, at 1 to 3 it gives the encoded first byte, and from 4 on it
                            // gives the encoded byte four places back. Substitute is still
                            // applied, so even the first byte gets the table entry sBox[0] here.
                            case 0x0: chThis = (byte)((lastXorCRCByte = chThis) - 0xD5 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            // Here the table term is added, not subtracted as in case 0x0.
                            // Subtracting 0x85 leaves the same low byte as adding 0x7B, so an
                            // input of 0x05 with a table entry of 0x00 gives 0x80 either way.
                            case 0x1: chThis = (byte)((lastXorCRCByte = chThis) - 0x85 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            // An input byte of 0x10 with a previous encoded byte of 0x05 gives
                            // 0x10 - 0xC8 - 0x05 = -189, and the byte cast keeps the low eight
                            // bits, 0x43. lastXorCRCByte takes the input 0x10, not the output
                            // 0x43.
                            case 0x2: chThis = (byte)((lastXorCRCByte = chThis) - 0xC8 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x3: chThis = (byte)((lastXorCRCByte = chThis) + 0x5B - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            // The raw encoded byte three places back is used, with no
                            // substitution. An input of 0xF0 with a neighbor of 0x10 gives 0xF0 +
                            // 0x2D - 0x10 = 0x10D, stored as 0x0D.
                            case 0x4: chThis = (byte)((lastXorCRCByte = chThis) + 0x2D - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x5: chThis = (byte)((lastXorCRCByte = chThis) - 0x4C + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x6: chThis = (byte)((lastXorCRCByte = chThis) - 0x1B + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x7: chThis = (byte)((lastXorCRCByte = chThis) + 0x0A + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x8: chThis = (byte)((lastXorCRCByte = chThis) + 0xE4 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            // Substitute is applied to the neighbor before the addition, so the
                            // added term is a table entry rather than the neighbor itself. Which
                            // entry that is depends on the shifted sBox built at the start of this
                            // call.
                            case 0x9: chThis = (byte)((lastXorCRCByte = chThis) + 0x64 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xA: chThis = (byte)((lastXorCRCByte = chThis) + 0x2C - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xB: chThis = (byte)((lastXorCRCByte = chThis) - 0xB2 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xC: chThis = (byte)((lastXorCRCByte = chThis) - 0xF6 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xD: chThis = (byte)((lastXorCRCByte = chThis) - 0xE9 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xE: chThis = (byte)((lastXorCRCByte = chThis) + 0x33 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xF: chThis = (byte)((lastXorCRCByte = chThis) + 0xA7 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x10: chThis = (byte)((lastXorCRCByte = chThis) - 0xB7 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x11: chThis = (byte)((lastXorCRCByte = chThis) + 0x54 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            // The encoded byte two places back is added raw. At currentIndex 0
                            // that term is 0, so an input of 0x59 becomes 0x59 + 0xA7 = 0x100,
                            // stored as 0x00.
                            case 0x12: chThis = (byte)((lastXorCRCByte = chThis) + 0xA7 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x13: chThis = (byte)((lastXorCRCByte = chThis) + 0xE3 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x14: chThis = (byte)((lastXorCRCByte = chThis) + 0xCE - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x15: chThis = (byte)((lastXorCRCByte = chThis) - 0x53 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x16: chThis = (byte)((lastXorCRCByte = chThis) - 0x3D - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x17: chThis = (byte)((lastXorCRCByte = chThis) + 0x6A + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x18: chThis = (byte)((lastXorCRCByte = chThis) - 0xC4 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x19: chThis = (byte)((lastXorCRCByte = chThis) - 0x90 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x1A: chThis = (byte)((lastXorCRCByte = chThis) + 0x40 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x1B: chThis = (byte)((lastXorCRCByte = chThis) - 0x52 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x1C: chThis = (byte)((lastXorCRCByte = chThis) - 0x7A - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x1D: chThis = (byte)((lastXorCRCByte = chThis) - 0x64 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            // Adding 0xFE has the same low eight bits as subtracting 2. An input
                            // of 0x41 with a neighbor of 0x01 gives 0x41 + 0xFE - 0x01 = 0x13E,
                            // kept as 0x3E, the same as 0x41 - 2 - 1.
                            case 0x1E: chThis = (byte)((lastXorCRCByte = chThis) + 0xFE - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x1F: chThis = (byte)((lastXorCRCByte = chThis) + 0x70 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x20: chThis = (byte)((lastXorCRCByte = chThis) + 0x24 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x21: chThis = (byte)((lastXorCRCByte = chThis) - 0x93 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x22: chThis = (byte)((lastXorCRCByte = chThis) + 0x30 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x23: chThis = (byte)((lastXorCRCByte = chThis) - 0x48 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x24: chThis = (byte)((lastXorCRCByte = chThis) - 0x06 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x25: chThis = (byte)((lastXorCRCByte = chThis) + 0x87 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x26: chThis = (byte)((lastXorCRCByte = chThis) + 0x6B - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x27: chThis = (byte)((lastXorCRCByte = chThis) - 0x09 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            // Subtracting 0xF5 equals adding 0x0B modulo 256. An input of 0x30
                            // with a neighbor of 0x01 gives 0x30 - 0xF5 - 0x01 = -198, kept as
                            // 0x3A, which is also 0x30 + 0x0B - 0x01.
                            case 0x28: chThis = (byte)((lastXorCRCByte = chThis) - 0xF5 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x29: chThis = (byte)((lastXorCRCByte = chThis) - 0xEA + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x2A: chThis = (byte)((lastXorCRCByte = chThis) - 0x97 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x2B: chThis = (byte)((lastXorCRCByte = chThis) - 0xD2 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x2C: chThis = (byte)((lastXorCRCByte = chThis) + 0x1E + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x2D: chThis = (byte)((lastXorCRCByte = chThis) + 0x90 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x2E: chThis = (byte)((lastXorCRCByte = chThis) + 0x73 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x2F: chThis = (byte)((lastXorCRCByte = chThis) + 0x57 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x30: chThis = (byte)((lastXorCRCByte = chThis) + 0x20 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x31: chThis = (byte)((lastXorCRCByte = chThis) - 0x61 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x32: chThis = (byte)((lastXorCRCByte = chThis) - 0x92 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            // The table entry of the previous encoded byte is subtracted. With an
                            // input of 0x08 and an entry of 0x40, the result is 0x08 + 0x38 - 0x40
                            // = 0x00.
                            case 0x33: chThis = (byte)((lastXorCRCByte = chThis) + 0x38 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x34: chThis = (byte)((lastXorCRCByte = chThis) + 0x7D + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x35: chThis = (byte)((lastXorCRCByte = chThis) - 0xA5 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x36: chThis = (byte)((lastXorCRCByte = chThis) - 0x42 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x37: chThis = (byte)((lastXorCRCByte = chThis) - 0x86 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x38: chThis = (byte)((lastXorCRCByte = chThis) + 0xA5 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x39: chThis = (byte)((lastXorCRCByte = chThis) - 0xFA + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x3A: chThis = (byte)((lastXorCRCByte = chThis) - 0x17 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x3B: chThis = (byte)((lastXorCRCByte = chThis) + 0x9B - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x3C: chThis = (byte)((lastXorCRCByte = chThis) + 0x0C - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            // The table term comes from the sBox shifted by the sum of key bytes 1
                            // and 3. The same input and neighbor can therefore give different
                            // outputs under two High rows whose index-1 and index-3 bytes have
                            // different sums.
                            case 0x3D: chThis = (byte)((lastXorCRCByte = chThis) + 0x0C + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x3E: chThis = (byte)((lastXorCRCByte = chThis) + 0x4C + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x3F: chThis = (byte)((lastXorCRCByte = chThis) - 0x25 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x40: chThis = (byte)((lastXorCRCByte = chThis) - 0x08 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x41: chThis = (byte)((lastXorCRCByte = chThis) + 0x4C - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x42: chThis = (byte)((lastXorCRCByte = chThis) + 0xFA - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x43: chThis = (byte)((lastXorCRCByte = chThis) - 0x5D + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x44: chThis = (byte)((lastXorCRCByte = chThis) + 0x1F - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x45: chThis = (byte)((lastXorCRCByte = chThis) - 0x06 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x46: chThis = (byte)((lastXorCRCByte = chThis) + 0x17 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x47: chThis = (byte)((lastXorCRCByte = chThis) - 0x5E + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x48: chThis = (byte)((lastXorCRCByte = chThis) + 0x20 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x49: chThis = (byte)((lastXorCRCByte = chThis) - 0x3E + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x4A: chThis = (byte)((lastXorCRCByte = chThis) - 0x84 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x4B: chThis = (byte)((lastXorCRCByte = chThis) + 0x02 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x4C: chThis = (byte)((lastXorCRCByte = chThis) - 0xFB + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x4D: chThis = (byte)((lastXorCRCByte = chThis) - 0x50 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            // At currentIndex 0 the neighbor is 0, so an input of 0x41 encodes to
                            // 0x41 - 0x41 - 0x00 = 0x00. Zero is an ordinary output value here
                            // like any other byte.
                            case 0x4E: chThis = (byte)((lastXorCRCByte = chThis) - 0x41 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x4F: chThis = (byte)((lastXorCRCByte = chThis) + 0x63 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x50: chThis = (byte)((lastXorCRCByte = chThis) + 0x9D - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x51: chThis = (byte)((lastXorCRCByte = chThis) - 0x1F + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x52: chThis = (byte)((lastXorCRCByte = chThis) + 0x41 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x53: chThis = (byte)((lastXorCRCByte = chThis) - 0x6F + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x54: chThis = (byte)((lastXorCRCByte = chThis) + 0x3C - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x55: chThis = (byte)((lastXorCRCByte = chThis) - 0x0A - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x56: chThis = (byte)((lastXorCRCByte = chThis) - 0x8D + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x57: chThis = (byte)((lastXorCRCByte = chThis) - 0xB6 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x58: chThis = (byte)((lastXorCRCByte = chThis) - 0x89 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x59: chThis = (byte)((lastXorCRCByte = chThis) + 0x3D + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x5A: chThis = (byte)((lastXorCRCByte = chThis) - 0x97 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x5B: chThis = (byte)((lastXorCRCByte = chThis) - 0x10 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            // This case uses the encoded byte just before this one. For the first
                            // input byte TryGetByte returns 0, so an input of 0x7F becomes 0x80.
                            case 0x5C: chThis = (byte)((lastXorCRCByte = chThis) + 0x01 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x5D: chThis = (byte)((lastXorCRCByte = chThis) + 0x7E + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x5E: chThis = (byte)((lastXorCRCByte = chThis) + 0x6C + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x5F: chThis = (byte)((lastXorCRCByte = chThis) + 0xF3 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x60: chThis = (byte)((lastXorCRCByte = chThis) + 0x51 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x61: chThis = (byte)((lastXorCRCByte = chThis) + 0x75 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x62: chThis = (byte)((lastXorCRCByte = chThis) - 0xAB + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x63: chThis = (byte)((lastXorCRCByte = chThis) + 0xE4 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x64: chThis = (byte)((lastXorCRCByte = chThis) - 0x27 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x65: chThis = (byte)((lastXorCRCByte = chThis) - 0xEF + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x66: chThis = (byte)((lastXorCRCByte = chThis) - 0xF9 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x67: chThis = (byte)((lastXorCRCByte = chThis) - 0xF7 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x68: chThis = (byte)((lastXorCRCByte = chThis) + 0xA3 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            // Subtracting 0x8F equals adding 0x71 modulo 256. An input of 0x10
                            // with a neighbor of 0x20 gives 0x10 - 0x8F + 0x20 = -95, kept as
                            // 0xA1.
                            case 0x69: chThis = (byte)((lastXorCRCByte = chThis) - 0x8F + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x6A: chThis = (byte)((lastXorCRCByte = chThis) + 0xB6 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x6B: chThis = (byte)((lastXorCRCByte = chThis) - 0x10 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x6C: chThis = (byte)((lastXorCRCByte = chThis) + 0x90 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x6D: chThis = (byte)((lastXorCRCByte = chThis) + 0x3E - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x6E: chThis = (byte)((lastXorCRCByte = chThis) - 0x66 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x6F: chThis = (byte)((lastXorCRCByte = chThis) - 0x0A + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x70: chThis = (byte)((lastXorCRCByte = chThis) + 0x9E + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x71: chThis = (byte)((lastXorCRCByte = chThis) - 0x1A - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x72: chThis = (byte)((lastXorCRCByte = chThis) - 0xDA - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x73: chThis = (byte)((lastXorCRCByte = chThis) - 0xAF - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            // Adding 0xA0 and subtracting a table entry are both done on an int
                            // and cut to a byte only once at the end. Intermediate values outside
                            // 0 to 255 do no harm, because only the final low eight bits are kept.
                            case 0x74: chThis = (byte)((lastXorCRCByte = chThis) + 0xA0 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x75: chThis = (byte)((lastXorCRCByte = chThis) + 0x7F + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x76: chThis = (byte)((lastXorCRCByte = chThis) - 0x2C + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x77: chThis = (byte)((lastXorCRCByte = chThis) - 0xF7 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x78: chThis = (byte)((lastXorCRCByte = chThis) + 0xB1 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x79: chThis = (byte)((lastXorCRCByte = chThis) - 0xCE + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x7A: chThis = (byte)((lastXorCRCByte = chThis) - 0x7E - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x7B: chThis = (byte)((lastXorCRCByte = chThis) - 0xD4 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x7C: chThis = (byte)((lastXorCRCByte = chThis) - 0xBC - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x7D: chThis = (byte)((lastXorCRCByte = chThis) + 0x08 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x7E: chThis = (byte)((lastXorCRCByte = chThis) + 0x5C - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x7F: chThis = (byte)((lastXorCRCByte = chThis) + 0x82 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x80: chThis = (byte)((lastXorCRCByte = chThis) + 0xB7 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x81: chThis = (byte)((lastXorCRCByte = chThis) + 0x36 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            // An input of 0x27 cancels the constant, so the output equals the
                            // encoded byte one place back. For example, 0x27 - 0x27 + 0x55 gives
                            // 0x55.
                            case 0x82: chThis = (byte)((lastXorCRCByte = chThis) - 0x27 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x83: chThis = (byte)((lastXorCRCByte = chThis) - 0xEC - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x84: chThis = (byte)((lastXorCRCByte = chThis) + 0x5B + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x85: chThis = (byte)((lastXorCRCByte = chThis) + 0x8B + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x86: chThis = (byte)((lastXorCRCByte = chThis) - 0xA9 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x87: chThis = (byte)((lastXorCRCByte = chThis) + 0x3C + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x88: chThis = (byte)((lastXorCRCByte = chThis) - 0xBC + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x89: chThis = (byte)((lastXorCRCByte = chThis) - 0x86 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x8A: chThis = (byte)((lastXorCRCByte = chThis) + 0xA5 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x8B: chThis = (byte)((lastXorCRCByte = chThis) - 0x63 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x8C: chThis = (byte)((lastXorCRCByte = chThis) - 0x92 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            // The three-back neighbor at currentIndex 3 has index 0, which
                            // TryGetByte answers with the encoded first byte. At currentIndex 1
                            // and 2 the index is below zero and gives the same byte.
                            case 0x8D: chThis = (byte)((lastXorCRCByte = chThis) - 0x04 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x8E: chThis = (byte)((lastXorCRCByte = chThis) + 0x9B - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x8F: chThis = (byte)((lastXorCRCByte = chThis) - 0xD4 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x90: chThis = (byte)((lastXorCRCByte = chThis) + 0x9A + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x91: chThis = (byte)((lastXorCRCByte = chThis) + 0xD1 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x92: chThis = (byte)((lastXorCRCByte = chThis) + 0xB9 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x93: chThis = (byte)((lastXorCRCByte = chThis) + 0x12 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x94: chThis = (byte)((lastXorCRCByte = chThis) - 0x18 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x95: chThis = (byte)((lastXorCRCByte = chThis) - 0xBC + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x96: chThis = (byte)((lastXorCRCByte = chThis) + 0xDD - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x97: chThis = (byte)((lastXorCRCByte = chThis) + 0xB6 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x98: chThis = (byte)((lastXorCRCByte = chThis) - 0xB4 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x99: chThis = (byte)((lastXorCRCByte = chThis) - 0x24 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x9A: chThis = (byte)((lastXorCRCByte = chThis) + 0x66 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x9B: chThis = (byte)((lastXorCRCByte = chThis) - 0xDF + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x9C: chThis = (byte)((lastXorCRCByte = chThis) + 0xE4 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            // Subtracting 0xE4 leaves the same byte as adding 0x1C, because the
                            // two differ by 256. The case adds the table entry of the previous
                            // encoded byte on top of that.
                            case 0x9D: chThis = (byte)((lastXorCRCByte = chThis) - 0xE4 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x9E: chThis = (byte)((lastXorCRCByte = chThis) + 0x83 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x9F: chThis = (byte)((lastXorCRCByte = chThis) - 0x61 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xA0: chThis = (byte)((lastXorCRCByte = chThis) + 0x2A - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xA1: chThis = (byte)((lastXorCRCByte = chThis) + 0x9F - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xA2: chThis = (byte)((lastXorCRCByte = chThis) - 0xAF + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xA3: chThis = (byte)((lastXorCRCByte = chThis) - 0xFC + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xA4: chThis = (byte)((lastXorCRCByte = chThis) - 0x20 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xA5: chThis = (byte)((lastXorCRCByte = chThis) - 0xED - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xA6: chThis = (byte)((lastXorCRCByte = chThis) - 0x1F - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xA7: chThis = (byte)((lastXorCRCByte = chThis) - 0x82 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            // With an input of 0x20 and a neighbor of 0x10, 0x20 + 0xD0 + 0x10 =
                            // 0x100, stored as 0x00.
                            case 0xA8: chThis = (byte)((lastXorCRCByte = chThis) + 0xD0 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xA9: chThis = (byte)((lastXorCRCByte = chThis) + 0x05 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xAA: chThis = (byte)((lastXorCRCByte = chThis) + 0x76 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xAB: chThis = (byte)((lastXorCRCByte = chThis) - 0xD9 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xAC: chThis = (byte)((lastXorCRCByte = chThis) + 0x1D - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xAD: chThis = (byte)((lastXorCRCByte = chThis) - 0x8C + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xAE: chThis = (byte)((lastXorCRCByte = chThis) + 0xF3 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xAF: chThis = (byte)((lastXorCRCByte = chThis) + 0xD4 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xB0: chThis = (byte)((lastXorCRCByte = chThis) + 0xBF + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xB1: chThis = (byte)((lastXorCRCByte = chThis) + 0x14 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xB2: chThis = (byte)((lastXorCRCByte = chThis) + 0xB5 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xB3: chThis = (byte)((lastXorCRCByte = chThis) - 0x73 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xB4: chThis = (byte)((lastXorCRCByte = chThis) - 0x0E + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xB5: chThis = (byte)((lastXorCRCByte = chThis) + 0xC2 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xB6: chThis = (byte)((lastXorCRCByte = chThis) - 0x84 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xB7: chThis = (byte)((lastXorCRCByte = chThis) - 0x92 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xB8: chThis = (byte)((lastXorCRCByte = chThis) + 0xA1 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xB9: chThis = (byte)((lastXorCRCByte = chThis) - 0x49 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xBA: chThis = (byte)((lastXorCRCByte = chThis) - 0x93 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xBB: chThis = (byte)((lastXorCRCByte = chThis) - 0x5C + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xBC: chThis = (byte)((lastXorCRCByte = chThis) + 0x2F - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xBD: chThis = (byte)((lastXorCRCByte = chThis) - 0x34 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xBE: chThis = (byte)((lastXorCRCByte = chThis) - 0xE5 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xBF: chThis = (byte)((lastXorCRCByte = chThis) - 0xF5 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xC0: chThis = (byte)((lastXorCRCByte = chThis) + 0xC4 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xC1: chThis = (byte)((lastXorCRCByte = chThis) - 0x52 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            // With an input of 0x80 and a neighbor of 0x7C, 0x80 + 0x84 + 0x7C =
                            // 0x180, kept as 0x80, so the output matches the input in this
                            // instance.
                            case 0xC2: chThis = (byte)((lastXorCRCByte = chThis) + 0x84 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xC3: chThis = (byte)((lastXorCRCByte = chThis) - 0x67 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xC4: chThis = (byte)((lastXorCRCByte = chThis) - 0x1B - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xC5: chThis = (byte)((lastXorCRCByte = chThis) + 0xAE + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xC6: chThis = (byte)((lastXorCRCByte = chThis) + 0x89 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xC7: chThis = (byte)((lastXorCRCByte = chThis) - 0x0B - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xC8: chThis = (byte)((lastXorCRCByte = chThis) - 0x16 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xC9: chThis = (byte)((lastXorCRCByte = chThis) - 0x8F + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xCA: chThis = (byte)((lastXorCRCByte = chThis) + 0x19 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xCB: chThis = (byte)((lastXorCRCByte = chThis) + 0xA8 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xCC: chThis = (byte)((lastXorCRCByte = chThis) - 0x83 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xCD: chThis = (byte)((lastXorCRCByte = chThis) - 0xC6 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xCE: chThis = (byte)((lastXorCRCByte = chThis) + 0x58 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xCF: chThis = (byte)((lastXorCRCByte = chThis) + 0x26 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xD0: chThis = (byte)((lastXorCRCByte = chThis) - 0x82 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xD1: chThis = (byte)((lastXorCRCByte = chThis) + 0xE2 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xD2: chThis = (byte)((lastXorCRCByte = chThis) - 0x08 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xD3: chThis = (byte)((lastXorCRCByte = chThis) + 0x0D + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xD4: chThis = (byte)((lastXorCRCByte = chThis) + 0x78 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xD5: chThis = (byte)((lastXorCRCByte = chThis) - 0x2B + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xD6: chThis = (byte)((lastXorCRCByte = chThis) - 0xD9 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xD7: chThis = (byte)((lastXorCRCByte = chThis) - 0xE3 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xD8: chThis = (byte)((lastXorCRCByte = chThis) - 0x71 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xD9: chThis = (byte)((lastXorCRCByte = chThis) + 0x37 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xDA: chThis = (byte)((lastXorCRCByte = chThis) + 0xF8 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xDB: chThis = (byte)((lastXorCRCByte = chThis) - 0xCF + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xDC: chThis = (byte)((lastXorCRCByte = chThis) + 0x6D + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xDD: chThis = (byte)((lastXorCRCByte = chThis) - 0x26 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            // At currentIndex 2 the four-back index is -2, so TryGetByte supplies
                            // the encoded first byte. If that byte is 0x05 and the input is 0x20,
                            // the result is 0x20 + 0xF6 - 0x05 = 0x111, kept as 0x11.
                            case 0xDE: chThis = (byte)((lastXorCRCByte = chThis) + 0xF6 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xDF: chThis = (byte)((lastXorCRCByte = chThis) + 0xBC + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xE0: chThis = (byte)((lastXorCRCByte = chThis) - 0xC7 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xE1: chThis = (byte)((lastXorCRCByte = chThis) - 0xC5 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xE2: chThis = (byte)((lastXorCRCByte = chThis) + 0x76 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xE3: chThis = (byte)((lastXorCRCByte = chThis) - 0x25 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xE4: chThis = (byte)((lastXorCRCByte = chThis) + 0xC2 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xE5: chThis = (byte)((lastXorCRCByte = chThis) - 0x34 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xE6: chThis = (byte)((lastXorCRCByte = chThis) - 0x64 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xE7: chThis = (byte)((lastXorCRCByte = chThis) - 0x72 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xE8: chThis = (byte)((lastXorCRCByte = chThis) + 0xAF + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xE9: chThis = (byte)((lastXorCRCByte = chThis) + 0xE5 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xEA: chThis = (byte)((lastXorCRCByte = chThis) + 0xFE - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xEB: chThis = (byte)((lastXorCRCByte = chThis) + 0xBB + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            // Subtracting 0xDE equals adding 0x22 modulo 256. An input of 0x00
                            // with a neighbor of 0x02 gives 0x20.
                            case 0xEC: chThis = (byte)((lastXorCRCByte = chThis) - 0xDE - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xED: chThis = (byte)((lastXorCRCByte = chThis) - 0xAF - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xEE: chThis = (byte)((lastXorCRCByte = chThis) - 0xFC - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xEF: chThis = (byte)((lastXorCRCByte = chThis) - 0x48 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xF0: chThis = (byte)((lastXorCRCByte = chThis) - 0xA0 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xF1: chThis = (byte)((lastXorCRCByte = chThis) - 0xE0 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xF2: chThis = (byte)((lastXorCRCByte = chThis) - 0x95 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xF3: chThis = (byte)((lastXorCRCByte = chThis) - 0x92 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xF4: chThis = (byte)((lastXorCRCByte = chThis) + 0x03 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            // An input of 0x10 with a neighbor of 0x05 gives 0x10 + 0xEB + 0x05 =
                            // 0x100, stored as 0x00.
                            case 0xF5: chThis = (byte)((lastXorCRCByte = chThis) + 0xEB + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xF6: chThis = (byte)((lastXorCRCByte = chThis) - 0x03 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xF7: chThis = (byte)((lastXorCRCByte = chThis) + 0x4C - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xF8: chThis = (byte)((lastXorCRCByte = chThis) + 0x12 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xF9: chThis = (byte)((lastXorCRCByte = chThis) - 0x72 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xFA: chThis = (byte)((lastXorCRCByte = chThis) + 0xC5 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xFB: chThis = (byte)((lastXorCRCByte = chThis) + 0x21 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xFC: chThis = (byte)((lastXorCRCByte = chThis) - 0x49 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xFD: chThis = (byte)((lastXorCRCByte = chThis) + 0xD6 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xFE: chThis = (byte)((lastXorCRCByte = chThis) - 0x5C + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            // This is the last of the 256 High cases. After the switch, chThis
                            // holds the encoded byte and lastXorCRCByte holds the unencoded one
                            // for the next selector.
                            case 0xFF: chThis = (byte)((lastXorCRCByte = chThis) + 0x63 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                        }
                        // High passes the encoded byte through the table twice. If sBox[0x43] were
                        // 0x10 and sBox[0x10] were 0x99, an encoded 0x43 would be stored as 0x99.
                        // The doubly substituted value goes to the returned array, and the plain
                        // encoded value goes back into the working copy.
                        xorCRC[currentIndex] = Substitute(Substitute(chThis));
                        // Writing the encoded byte back into the working copy is what later
                        // neighbor lookups read. Without it, TryGetByte would return input bytes
                        // and every later output would change. The caller's array is untouched
                        // because Encode cloned it first.
                        bytesToEncode[currentIndex] = chThis;
                        // continue moves to the next input byte and runs both loop increments. The
                        // shared switch below is never reached for High.
                        continue;
                    // All sections of a C# switch share one declaration space, so this local needs
                    // a name different from securityByte in the High section.
                    case SecurityLevel.Medium:
                        // Medium uses a single sBox lookup of the key byte plus the previous input
                        // byte. With a key byte of 0xF0 and a previous byte of 0x20, the sum 0x110
                        // is cut to 0x10, and sBox[0x10] becomes the case selector.
                        byte mediumSecurityByte = Substitute((byte)(encodeKey[encodeKeyPosition] + lastXorCRCByte));
                        // Each case here has the same form as in the High table: the input byte is
                        // saved as lastXorCRCByte, then a constant and an earlier encoded byte or
                        // its substitution are added or subtracted. The selector above and the
                        // single substitution after the switch are formed differently from High.
                        switch (mediumSecurityByte) // Switch for 256 different possibilities.
                        {
                            // At currentIndex 0 the four-back lookup gives 0, so this case
                            // subtracts sBox[0] for the first byte. That is the entry of the table
                            // after Medium's single shift.
                            case 0x0: chThis = (byte)((lastXorCRCByte = chThis) - 0xD5 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x1: chThis = (byte)((lastXorCRCByte = chThis) - 0x85 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x2: chThis = (byte)((lastXorCRCByte = chThis) - 0xC8 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x3: chThis = (byte)((lastXorCRCByte = chThis) + 0x5B - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x4: chThis = (byte)((lastXorCRCByte = chThis) + 0x2D - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x5: chThis = (byte)((lastXorCRCByte = chThis) - 0x4C + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x6: chThis = (byte)((lastXorCRCByte = chThis) - 0x1B + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x7: chThis = (byte)((lastXorCRCByte = chThis) + 0x0A + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x8: chThis = (byte)((lastXorCRCByte = chThis) + 0xE4 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x9: chThis = (byte)((lastXorCRCByte = chThis) + 0x64 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xA: chThis = (byte)((lastXorCRCByte = chThis) + 0x2C - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xB: chThis = (byte)((lastXorCRCByte = chThis) - 0xB2 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xC: chThis = (byte)((lastXorCRCByte = chThis) - 0xF6 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xD: chThis = (byte)((lastXorCRCByte = chThis) - 0xE9 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            // The table entry of the previous encoded byte is subtracted. At
                            // currentIndex 0, TryGetByte gives 0 and Substitute still looks it up,
                            // so sBox[0] is used.
                            case 0xE: chThis = (byte)((lastXorCRCByte = chThis) + 0x33 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xF: chThis = (byte)((lastXorCRCByte = chThis) + 0xA7 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x10: chThis = (byte)((lastXorCRCByte = chThis) - 0xB7 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x11: chThis = (byte)((lastXorCRCByte = chThis) + 0x54 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x12: chThis = (byte)((lastXorCRCByte = chThis) + 0xA7 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x13: chThis = (byte)((lastXorCRCByte = chThis) + 0xE3 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x14: chThis = (byte)((lastXorCRCByte = chThis) + 0xCE - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x15: chThis = (byte)((lastXorCRCByte = chThis) - 0x53 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x16: chThis = (byte)((lastXorCRCByte = chThis) - 0x3D - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x17: chThis = (byte)((lastXorCRCByte = chThis) + 0x6A + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x18: chThis = (byte)((lastXorCRCByte = chThis) - 0xC4 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x19: chThis = (byte)((lastXorCRCByte = chThis) - 0x90 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x1A: chThis = (byte)((lastXorCRCByte = chThis) + 0x40 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x1B: chThis = (byte)((lastXorCRCByte = chThis) - 0x52 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            // Both terms are subtracted. With an input of 0x00 and a table entry
                            // of 0x06, the result is -0x7A - 0x06 = -0x80, kept as 0x80.
                            case 0x1C: chThis = (byte)((lastXorCRCByte = chThis) - 0x7A - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x1D: chThis = (byte)((lastXorCRCByte = chThis) - 0x64 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x1E: chThis = (byte)((lastXorCRCByte = chThis) + 0xFE - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x1F: chThis = (byte)((lastXorCRCByte = chThis) + 0x70 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x20: chThis = (byte)((lastXorCRCByte = chThis) + 0x24 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x21: chThis = (byte)((lastXorCRCByte = chThis) - 0x93 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x22: chThis = (byte)((lastXorCRCByte = chThis) + 0x30 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x23: chThis = (byte)((lastXorCRCByte = chThis) - 0x48 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x24: chThis = (byte)((lastXorCRCByte = chThis) - 0x06 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x25: chThis = (byte)((lastXorCRCByte = chThis) + 0x87 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x26: chThis = (byte)((lastXorCRCByte = chThis) + 0x6B - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x27: chThis = (byte)((lastXorCRCByte = chThis) - 0x09 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x28: chThis = (byte)((lastXorCRCByte = chThis) - 0xF5 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x29: chThis = (byte)((lastXorCRCByte = chThis) - 0xEA + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            // Subtracting 0x97 equals adding 0x69 modulo 256. An input of 0x00
                            // with a neighbor of 0x10 gives 0x79.
                            case 0x2A: chThis = (byte)((lastXorCRCByte = chThis) - 0x97 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x2B: chThis = (byte)((lastXorCRCByte = chThis) - 0xD2 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x2C: chThis = (byte)((lastXorCRCByte = chThis) + 0x1E + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x2D: chThis = (byte)((lastXorCRCByte = chThis) + 0x90 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x2E: chThis = (byte)((lastXorCRCByte = chThis) + 0x73 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x2F: chThis = (byte)((lastXorCRCByte = chThis) + 0x57 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x30: chThis = (byte)((lastXorCRCByte = chThis) + 0x20 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x31: chThis = (byte)((lastXorCRCByte = chThis) - 0x61 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x32: chThis = (byte)((lastXorCRCByte = chThis) - 0x92 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x33: chThis = (byte)((lastXorCRCByte = chThis) + 0x38 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x34: chThis = (byte)((lastXorCRCByte = chThis) + 0x7D + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x35: chThis = (byte)((lastXorCRCByte = chThis) - 0xA5 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x36: chThis = (byte)((lastXorCRCByte = chThis) - 0x42 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x37: chThis = (byte)((lastXorCRCByte = chThis) - 0x86 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x38: chThis = (byte)((lastXorCRCByte = chThis) + 0xA5 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x39: chThis = (byte)((lastXorCRCByte = chThis) - 0xFA + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x3A: chThis = (byte)((lastXorCRCByte = chThis) - 0x17 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x3B: chThis = (byte)((lastXorCRCByte = chThis) + 0x9B - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x3C: chThis = (byte)((lastXorCRCByte = chThis) + 0x0C - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x3D: chThis = (byte)((lastXorCRCByte = chThis) + 0x0C + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x3E: chThis = (byte)((lastXorCRCByte = chThis) + 0x4C + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x3F: chThis = (byte)((lastXorCRCByte = chThis) - 0x25 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            // The lookup goes two places back. At currentIndex 0 the neighbor is
                            // 0, and at currentIndex 1 and 2 it is the encoded first byte.
                            case 0x40: chThis = (byte)((lastXorCRCByte = chThis) - 0x08 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x41: chThis = (byte)((lastXorCRCByte = chThis) + 0x4C - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x42: chThis = (byte)((lastXorCRCByte = chThis) + 0xFA - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x43: chThis = (byte)((lastXorCRCByte = chThis) - 0x5D + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x44: chThis = (byte)((lastXorCRCByte = chThis) + 0x1F - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x45: chThis = (byte)((lastXorCRCByte = chThis) - 0x06 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x46: chThis = (byte)((lastXorCRCByte = chThis) + 0x17 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x47: chThis = (byte)((lastXorCRCByte = chThis) - 0x5E + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x48: chThis = (byte)((lastXorCRCByte = chThis) + 0x20 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x49: chThis = (byte)((lastXorCRCByte = chThis) - 0x3E + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x4A: chThis = (byte)((lastXorCRCByte = chThis) - 0x84 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x4B: chThis = (byte)((lastXorCRCByte = chThis) + 0x02 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x4C: chThis = (byte)((lastXorCRCByte = chThis) - 0xFB + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x4D: chThis = (byte)((lastXorCRCByte = chThis) - 0x50 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x4E: chThis = (byte)((lastXorCRCByte = chThis) - 0x41 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            // With an input of 0x9D and a neighbor of 0x00, 0x9D + 0x63 = 0x100,
                            // stored as 0x00.
                            case 0x4F: chThis = (byte)((lastXorCRCByte = chThis) + 0x63 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x50: chThis = (byte)((lastXorCRCByte = chThis) + 0x9D - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x51: chThis = (byte)((lastXorCRCByte = chThis) - 0x1F + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x52: chThis = (byte)((lastXorCRCByte = chThis) + 0x41 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x53: chThis = (byte)((lastXorCRCByte = chThis) - 0x6F + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x54: chThis = (byte)((lastXorCRCByte = chThis) + 0x3C - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x55: chThis = (byte)((lastXorCRCByte = chThis) - 0x0A - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x56: chThis = (byte)((lastXorCRCByte = chThis) - 0x8D + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x57: chThis = (byte)((lastXorCRCByte = chThis) - 0xB6 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x58: chThis = (byte)((lastXorCRCByte = chThis) - 0x89 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x59: chThis = (byte)((lastXorCRCByte = chThis) + 0x3D + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x5A: chThis = (byte)((lastXorCRCByte = chThis) - 0x97 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x5B: chThis = (byte)((lastXorCRCByte = chThis) - 0x10 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x5C: chThis = (byte)((lastXorCRCByte = chThis) + 0x01 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x5D: chThis = (byte)((lastXorCRCByte = chThis) + 0x7E + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x5E: chThis = (byte)((lastXorCRCByte = chThis) + 0x6C + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x5F: chThis = (byte)((lastXorCRCByte = chThis) + 0xF3 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            // The neighbor always comes from the working copy. Any change to how
                            // an earlier byte is encoded also changes the value this term reads,
                            // and so the output here.
                            case 0x60: chThis = (byte)((lastXorCRCByte = chThis) + 0x51 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x61: chThis = (byte)((lastXorCRCByte = chThis) + 0x75 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x62: chThis = (byte)((lastXorCRCByte = chThis) - 0xAB + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x63: chThis = (byte)((lastXorCRCByte = chThis) + 0xE4 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x64: chThis = (byte)((lastXorCRCByte = chThis) - 0x27 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x65: chThis = (byte)((lastXorCRCByte = chThis) - 0xEF + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x66: chThis = (byte)((lastXorCRCByte = chThis) - 0xF9 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x67: chThis = (byte)((lastXorCRCByte = chThis) - 0xF7 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x68: chThis = (byte)((lastXorCRCByte = chThis) + 0xA3 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x69: chThis = (byte)((lastXorCRCByte = chThis) - 0x8F + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x6A: chThis = (byte)((lastXorCRCByte = chThis) + 0xB6 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x6B: chThis = (byte)((lastXorCRCByte = chThis) - 0x10 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x6C: chThis = (byte)((lastXorCRCByte = chThis) + 0x90 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x6D: chThis = (byte)((lastXorCRCByte = chThis) + 0x3E - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x6E: chThis = (byte)((lastXorCRCByte = chThis) - 0x66 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            // At currentIndex 3 the three-back index is 0, which TryGetByte
                            // answers with the encoded first byte, just as it does at currentIndex
                            // 1 and 2.
                            case 0x6F: chThis = (byte)((lastXorCRCByte = chThis) - 0x0A + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x70: chThis = (byte)((lastXorCRCByte = chThis) + 0x9E + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x71: chThis = (byte)((lastXorCRCByte = chThis) - 0x1A - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x72: chThis = (byte)((lastXorCRCByte = chThis) - 0xDA - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x73: chThis = (byte)((lastXorCRCByte = chThis) - 0xAF - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x74: chThis = (byte)((lastXorCRCByte = chThis) + 0xA0 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x75: chThis = (byte)((lastXorCRCByte = chThis) + 0x7F + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x76: chThis = (byte)((lastXorCRCByte = chThis) - 0x2C + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x77: chThis = (byte)((lastXorCRCByte = chThis) - 0xF7 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x78: chThis = (byte)((lastXorCRCByte = chThis) + 0xB1 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x79: chThis = (byte)((lastXorCRCByte = chThis) - 0xCE + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x7A: chThis = (byte)((lastXorCRCByte = chThis) - 0x7E - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x7B: chThis = (byte)((lastXorCRCByte = chThis) - 0xD4 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x7C: chThis = (byte)((lastXorCRCByte = chThis) - 0xBC - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x7D: chThis = (byte)((lastXorCRCByte = chThis) + 0x08 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x7E: chThis = (byte)((lastXorCRCByte = chThis) + 0x5C - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x7F: chThis = (byte)((lastXorCRCByte = chThis) + 0x82 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x80: chThis = (byte)((lastXorCRCByte = chThis) + 0xB7 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x81: chThis = (byte)((lastXorCRCByte = chThis) + 0x36 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x82: chThis = (byte)((lastXorCRCByte = chThis) - 0x27 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x83: chThis = (byte)((lastXorCRCByte = chThis) - 0xEC - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x84: chThis = (byte)((lastXorCRCByte = chThis) + 0x5B + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x85: chThis = (byte)((lastXorCRCByte = chThis) + 0x8B + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x86: chThis = (byte)((lastXorCRCByte = chThis) - 0xA9 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x87: chThis = (byte)((lastXorCRCByte = chThis) + 0x3C + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x88: chThis = (byte)((lastXorCRCByte = chThis) - 0xBC + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x89: chThis = (byte)((lastXorCRCByte = chThis) - 0x86 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x8A: chThis = (byte)((lastXorCRCByte = chThis) + 0xA5 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            // Subtracting 0x63 and then adding the neighbor means an input of 0x63
                            // with a neighbor of 0x07 encodes to 0x07.
                            case 0x8B: chThis = (byte)((lastXorCRCByte = chThis) - 0x63 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x8C: chThis = (byte)((lastXorCRCByte = chThis) - 0x92 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x8D: chThis = (byte)((lastXorCRCByte = chThis) - 0x04 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x8E: chThis = (byte)((lastXorCRCByte = chThis) + 0x9B - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x8F: chThis = (byte)((lastXorCRCByte = chThis) - 0xD4 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x90: chThis = (byte)((lastXorCRCByte = chThis) + 0x9A + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0x91: chThis = (byte)((lastXorCRCByte = chThis) + 0xD1 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0x92: chThis = (byte)((lastXorCRCByte = chThis) + 0xB9 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x93: chThis = (byte)((lastXorCRCByte = chThis) + 0x12 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x94: chThis = (byte)((lastXorCRCByte = chThis) - 0x18 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x95: chThis = (byte)((lastXorCRCByte = chThis) - 0xBC + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x96: chThis = (byte)((lastXorCRCByte = chThis) + 0xDD - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0x97: chThis = (byte)((lastXorCRCByte = chThis) + 0xB6 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0x98: chThis = (byte)((lastXorCRCByte = chThis) - 0xB4 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x99: chThis = (byte)((lastXorCRCByte = chThis) - 0x24 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x9A: chThis = (byte)((lastXorCRCByte = chThis) + 0x66 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0x9B: chThis = (byte)((lastXorCRCByte = chThis) - 0xDF + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0x9C: chThis = (byte)((lastXorCRCByte = chThis) + 0xE4 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            // The constant -0xE4 acts as +0x1C modulo 256, and the table entry of
                            // the previous encoded byte is added on top. With an input of 0x00 and
                            // an entry of 0x04, the result is 0x20.
                            case 0x9D: chThis = (byte)((lastXorCRCByte = chThis) - 0xE4 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0x9E: chThis = (byte)((lastXorCRCByte = chThis) + 0x83 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0x9F: chThis = (byte)((lastXorCRCByte = chThis) - 0x61 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xA0: chThis = (byte)((lastXorCRCByte = chThis) + 0x2A - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xA1: chThis = (byte)((lastXorCRCByte = chThis) + 0x9F - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xA2: chThis = (byte)((lastXorCRCByte = chThis) - 0xAF + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xA3: chThis = (byte)((lastXorCRCByte = chThis) - 0xFC + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xA4: chThis = (byte)((lastXorCRCByte = chThis) - 0x20 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xA5: chThis = (byte)((lastXorCRCByte = chThis) - 0xED - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xA6: chThis = (byte)((lastXorCRCByte = chThis) - 0x1F - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xA7: chThis = (byte)((lastXorCRCByte = chThis) - 0x82 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xA8: chThis = (byte)((lastXorCRCByte = chThis) + 0xD0 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xA9: chThis = (byte)((lastXorCRCByte = chThis) + 0x05 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xAA: chThis = (byte)((lastXorCRCByte = chThis) + 0x76 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xAB: chThis = (byte)((lastXorCRCByte = chThis) - 0xD9 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xAC: chThis = (byte)((lastXorCRCByte = chThis) + 0x1D - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xAD: chThis = (byte)((lastXorCRCByte = chThis) - 0x8C + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            // Adding 0xF3 equals subtracting 0x0D modulo 256. An input of 0x0D
                            // with a neighbor of 0x30 gives 0x30.
                            case 0xAE: chThis = (byte)((lastXorCRCByte = chThis) + 0xF3 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xAF: chThis = (byte)((lastXorCRCByte = chThis) + 0xD4 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xB0: chThis = (byte)((lastXorCRCByte = chThis) + 0xBF + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xB1: chThis = (byte)((lastXorCRCByte = chThis) + 0x14 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xB2: chThis = (byte)((lastXorCRCByte = chThis) + 0xB5 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xB3: chThis = (byte)((lastXorCRCByte = chThis) - 0x73 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xB4: chThis = (byte)((lastXorCRCByte = chThis) - 0x0E + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xB5: chThis = (byte)((lastXorCRCByte = chThis) + 0xC2 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xB6: chThis = (byte)((lastXorCRCByte = chThis) - 0x84 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xB7: chThis = (byte)((lastXorCRCByte = chThis) - 0x92 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            // The four-back table entry is subtracted. From currentIndex 4 onward,
                            // the byte four places back is a real earlier output rather than the
                            // first byte or 0.
                            case 0xB8: chThis = (byte)((lastXorCRCByte = chThis) + 0xA1 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xB9: chThis = (byte)((lastXorCRCByte = chThis) - 0x49 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xBA: chThis = (byte)((lastXorCRCByte = chThis) - 0x93 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xBB: chThis = (byte)((lastXorCRCByte = chThis) - 0x5C + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xBC: chThis = (byte)((lastXorCRCByte = chThis) + 0x2F - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xBD: chThis = (byte)((lastXorCRCByte = chThis) - 0x34 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xBE: chThis = (byte)((lastXorCRCByte = chThis) - 0xE5 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xBF: chThis = (byte)((lastXorCRCByte = chThis) - 0xF5 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xC0: chThis = (byte)((lastXorCRCByte = chThis) + 0xC4 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xC1: chThis = (byte)((lastXorCRCByte = chThis) - 0x52 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xC2: chThis = (byte)((lastXorCRCByte = chThis) + 0x84 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xC3: chThis = (byte)((lastXorCRCByte = chThis) - 0x67 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xC4: chThis = (byte)((lastXorCRCByte = chThis) - 0x1B - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xC5: chThis = (byte)((lastXorCRCByte = chThis) + 0xAE + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xC6: chThis = (byte)((lastXorCRCByte = chThis) + 0x89 + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xC7: chThis = (byte)((lastXorCRCByte = chThis) - 0x0B - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xC8: chThis = (byte)((lastXorCRCByte = chThis) - 0x16 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xC9: chThis = (byte)((lastXorCRCByte = chThis) - 0x8F + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            // For a fixed neighbor this case adds one fixed amount modulo 256. Two
                            // different input bytes that reach it with the same neighbor therefore
                            // always give different outputs.
                            case 0xCA: chThis = (byte)((lastXorCRCByte = chThis) + 0x19 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xCB: chThis = (byte)((lastXorCRCByte = chThis) + 0xA8 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xCC: chThis = (byte)((lastXorCRCByte = chThis) - 0x83 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xCD: chThis = (byte)((lastXorCRCByte = chThis) - 0xC6 - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xCE: chThis = (byte)((lastXorCRCByte = chThis) + 0x58 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xCF: chThis = (byte)((lastXorCRCByte = chThis) + 0x26 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xD0: chThis = (byte)((lastXorCRCByte = chThis) - 0x82 - TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xD1: chThis = (byte)((lastXorCRCByte = chThis) + 0xE2 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xD2: chThis = (byte)((lastXorCRCByte = chThis) - 0x08 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xD3: chThis = (byte)((lastXorCRCByte = chThis) + 0x0D + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xD4: chThis = (byte)((lastXorCRCByte = chThis) + 0x78 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xD5: chThis = (byte)((lastXorCRCByte = chThis) - 0x2B + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xD6: chThis = (byte)((lastXorCRCByte = chThis) - 0xD9 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xD7: chThis = (byte)((lastXorCRCByte = chThis) - 0xE3 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xD8: chThis = (byte)((lastXorCRCByte = chThis) - 0x71 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            // With an input of 0xE0 and a neighbor of 0x10, 0xE0 + 0x37 + 0x10 =
                            // 0x127, kept as 0x27.
                            case 0xD9: chThis = (byte)((lastXorCRCByte = chThis) + 0x37 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xDA: chThis = (byte)((lastXorCRCByte = chThis) + 0xF8 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xDB: chThis = (byte)((lastXorCRCByte = chThis) - 0xCF + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xDC: chThis = (byte)((lastXorCRCByte = chThis) + 0x6D + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xDD: chThis = (byte)((lastXorCRCByte = chThis) - 0x26 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xDE: chThis = (byte)((lastXorCRCByte = chThis) + 0xF6 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xDF: chThis = (byte)((lastXorCRCByte = chThis) + 0xBC + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xE0: chThis = (byte)((lastXorCRCByte = chThis) - 0xC7 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xE1: chThis = (byte)((lastXorCRCByte = chThis) - 0xC5 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xE2: chThis = (byte)((lastXorCRCByte = chThis) + 0x76 + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xE3: chThis = (byte)((lastXorCRCByte = chThis) - 0x25 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xE4: chThis = (byte)((lastXorCRCByte = chThis) + 0xC2 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xE5: chThis = (byte)((lastXorCRCByte = chThis) - 0x34 - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xE6: chThis = (byte)((lastXorCRCByte = chThis) - 0x64 - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            // A result below zero wraps to the top of the range. An input of 0x72
                            // with a neighbor of 0x01 gives 0x72 - 0x72 - 0x01 = -1, kept as 0xFF.
                            case 0xE7: chThis = (byte)((lastXorCRCByte = chThis) - 0x72 - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xE8: chThis = (byte)((lastXorCRCByte = chThis) + 0xAF + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xE9: chThis = (byte)((lastXorCRCByte = chThis) + 0xE5 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xEA: chThis = (byte)((lastXorCRCByte = chThis) + 0xFE - Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xEB: chThis = (byte)((lastXorCRCByte = chThis) + 0xBB + Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xEC: chThis = (byte)((lastXorCRCByte = chThis) - 0xDE - TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xED: chThis = (byte)((lastXorCRCByte = chThis) - 0xAF - TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xEE: chThis = (byte)((lastXorCRCByte = chThis) - 0xFC - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xEF: chThis = (byte)((lastXorCRCByte = chThis) - 0x48 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xF0: chThis = (byte)((lastXorCRCByte = chThis) - 0xA0 + TryGetByte(currentIndex, currentIndex - 2, bytesToEncode)); break;
                            case 0xF1: chThis = (byte)((lastXorCRCByte = chThis) - 0xE0 + TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xF2: chThis = (byte)((lastXorCRCByte = chThis) - 0x95 + TryGetByte(currentIndex, currentIndex - 3, bytesToEncode)); break;
                            case 0xF3: chThis = (byte)((lastXorCRCByte = chThis) - 0x92 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xF4: chThis = (byte)((lastXorCRCByte = chThis) + 0x03 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xF5: chThis = (byte)((lastXorCRCByte = chThis) + 0xEB + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xF6: chThis = (byte)((lastXorCRCByte = chThis) - 0x03 + TryGetByte(currentIndex, currentIndex - 4, bytesToEncode)); break;
                            case 0xF7: chThis = (byte)((lastXorCRCByte = chThis) + 0x4C - Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xF8: chThis = (byte)((lastXorCRCByte = chThis) + 0x12 - Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            case 0xF9: chThis = (byte)((lastXorCRCByte = chThis) - 0x72 + Substitute(TryGetByte(currentIndex, currentIndex - 3, bytesToEncode))); break;
                            case 0xFA: chThis = (byte)((lastXorCRCByte = chThis) + 0xC5 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xFB: chThis = (byte)((lastXorCRCByte = chThis) + 0x21 - TryGetByte(currentIndex, currentIndex - 1, bytesToEncode)); break;
                            case 0xFC: chThis = (byte)((lastXorCRCByte = chThis) - 0x49 - Substitute(TryGetByte(currentIndex, currentIndex - 2, bytesToEncode))); break;
                            case 0xFD: chThis = (byte)((lastXorCRCByte = chThis) + 0xD6 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                            case 0xFE: chThis = (byte)((lastXorCRCByte = chThis) - 0x5C + Substitute(TryGetByte(currentIndex, currentIndex - 4, bytesToEncode))); break;
                            // This is the last Medium case. chThis now holds the encoded byte and
                            // lastXorCRCByte the unencoded one, ready for the next selector.
                            case 0xFF: chThis = (byte)((lastXorCRCByte = chThis) + 0x63 + Substitute(TryGetByte(currentIndex, currentIndex - 1, bytesToEncode))); break;
                        }
                        // Medium stores a single substitution of the encoded byte, through the
                        // sBox shifted once by key byte 1.
                        xorCRC[currentIndex] = Substitute(chThis);
                        bytesToEncode[currentIndex] = chThis;
                        // continue again skips the shared switch, so only the loop increments run
                        // before the next byte.
                        continue;
                    // Low does no case work inside this switch. The break leaves the level switch,
                    // and control falls through to the shared switch below.
                    case SecurityLevel.Low:
                        break;
                    default:
                        continue;
                }
                // Only Low reaches this switch. Its selector is the key byte plus the previous
                // input byte with no table lookup. For key byte 0x2A and a previous byte of 0xE0,
                // the sum 0x10A is cut to 0x0A, and that case runs.
                switch ((byte)(encodeKey[encodeKeyPosition] + lastXorCRCByte))
                {
                    // Low cases use only a constant: no neighbor and no substitution. A Low output
                    // therefore depends on the key byte, the previous input byte and the current
                    // input byte alone, not on earlier encoded bytes as in High and Medium.
                    case 0x0: chThis = (byte)((lastXorCRCByte = chThis) - 0xC3); break;
                    case 0x1: chThis = (byte)((lastXorCRCByte = chThis) - 0xC1); break;
                    case 0x2: chThis = (byte)((lastXorCRCByte = chThis) + 0x93); break;
                    case 0x3: chThis = (byte)((lastXorCRCByte = chThis) - 0x98); break;
                    case 0x4: chThis = (byte)((lastXorCRCByte = chThis) + 0xB1); break;
                    case 0x5: chThis = (byte)((lastXorCRCByte = chThis) - 0x59); break;
                    case 0x6: chThis = (byte)((lastXorCRCByte = chThis) - 0x6C); break;
                    case 0x7: chThis = (byte)((lastXorCRCByte = chThis) + 0x9B); break;
                    case 0x8: chThis = (byte)((lastXorCRCByte = chThis) + 0xE5); break;
                    // An input of 0x70 gives 0x70 + 0xA2 = 0x112, kept as 0x12.
                    case 0x9: chThis = (byte)((lastXorCRCByte = chThis) + 0xA2); break;
                    case 0xA: chThis = (byte)((lastXorCRCByte = chThis) - 0x1F); break;
                    case 0xB: chThis = (byte)((lastXorCRCByte = chThis) + 0x60); break;
                    case 0xC: chThis = (byte)((lastXorCRCByte = chThis) + 0xBF); break;
                    case 0xD: chThis = (byte)((lastXorCRCByte = chThis) + 0x91); break;
                    case 0xE: chThis = (byte)((lastXorCRCByte = chThis) + 0xDF); break;
                    case 0xF: chThis = (byte)((lastXorCRCByte = chThis) - 0x1C); break;
                    case 0x10: chThis = (byte)((lastXorCRCByte = chThis) - 0x3E); break;
                    // Subtracting 0xD5 equals adding 0x2B modulo 256, so 0x10 becomes 0x3B.
                    case 0x11: chThis = (byte)((lastXorCRCByte = chThis) - 0xD5); break;
                    case 0x12: chThis = (byte)((lastXorCRCByte = chThis) - 0x50); break;
                    case 0x13: chThis = (byte)((lastXorCRCByte = chThis) + 0x45); break;
                    case 0x14: chThis = (byte)((lastXorCRCByte = chThis) + 0x9D); break;
                    case 0x15: chThis = (byte)((lastXorCRCByte = chThis) - 0xC1); break;
                    case 0x16: chThis = (byte)((lastXorCRCByte = chThis) - 0x48); break;
                    case 0x17: chThis = (byte)((lastXorCRCByte = chThis) + 0xC5); break;
                    case 0x18: chThis = (byte)((lastXorCRCByte = chThis) + 0x68); break;
                    case 0x19: chThis = (byte)((lastXorCRCByte = chThis) + 0x11); break;
                    case 0x1A: chThis = (byte)((lastXorCRCByte = chThis) + 0x1F); break;
                    case 0x1B: chThis = (byte)((lastXorCRCByte = chThis) + 0x95); break;
                    case 0x1C: chThis = (byte)((lastXorCRCByte = chThis) + 0xC0); break;
                    case 0x1D: chThis = (byte)((lastXorCRCByte = chThis) - 0x87); break;
                    case 0x1E: chThis = (byte)((lastXorCRCByte = chThis) + 0x4A); break;
                    case 0x1F: chThis = (byte)((lastXorCRCByte = chThis) - 0x7F); break;
                    case 0x20: chThis = (byte)((lastXorCRCByte = chThis) - 0xAC); break;
                    case 0x21: chThis = (byte)((lastXorCRCByte = chThis) - 0xD2); break;
                    case 0x22: chThis = (byte)((lastXorCRCByte = chThis) - 0x81); break;
                    case 0x23: chThis = (byte)((lastXorCRCByte = chThis) + 0x33); break;
                    case 0x24: chThis = (byte)((lastXorCRCByte = chThis) - 0x5F); break;
                    case 0x25: chThis = (byte)((lastXorCRCByte = chThis) - 0x4C); break;
                    case 0x26: chThis = (byte)((lastXorCRCByte = chThis) - 0x7B); break;
                    case 0x27: chThis = (byte)((lastXorCRCByte = chThis) - 0x7E); break;
                    case 0x28: chThis = (byte)((lastXorCRCByte = chThis) + 0xC1); break;
                    case 0x29: chThis = (byte)((lastXorCRCByte = chThis) + 0x54); break;
                    case 0x2A: chThis = (byte)((lastXorCRCByte = chThis) - 0x9F); break;
                    case 0x2B: chThis = (byte)((lastXorCRCByte = chThis) - 0xEC); break;
                    case 0x2C: chThis = (byte)((lastXorCRCByte = chThis) - 0xB7); break;
                    case 0x2D: chThis = (byte)((lastXorCRCByte = chThis) - 0x98); break;
                    case 0x2E: chThis = (byte)((lastXorCRCByte = chThis) - 0xC6); break;
                    // An input of 0xC3 gives 0xC3 + 0x3D = 0x100, stored as 0x00.
                    case 0x2F: chThis = (byte)((lastXorCRCByte = chThis) + 0x3D); break;
                    case 0x30: chThis = (byte)((lastXorCRCByte = chThis) + 0x62); break;
                    case 0x31: chThis = (byte)((lastXorCRCByte = chThis) + 0x6E); break;
                    case 0x32: chThis = (byte)((lastXorCRCByte = chThis) + 0x8E); break;
                    case 0x33: chThis = (byte)((lastXorCRCByte = chThis) - 0x5C); break;
                    case 0x34: chThis = (byte)((lastXorCRCByte = chThis) - 0xC1); break;
                    case 0x35: chThis = (byte)((lastXorCRCByte = chThis) - 0x6C); break;
                    case 0x36: chThis = (byte)((lastXorCRCByte = chThis) - 0xB1); break;
                    case 0x37: chThis = (byte)((lastXorCRCByte = chThis) - 0x0A); break;
                    case 0x38: chThis = (byte)((lastXorCRCByte = chThis) - 0x7C); break;
                    case 0x39: chThis = (byte)((lastXorCRCByte = chThis) + 0x4B); break;
                    case 0x3A: chThis = (byte)((lastXorCRCByte = chThis) + 0x86); break;
                    case 0x3B: chThis = (byte)((lastXorCRCByte = chThis) - 0x61); break;
                    case 0x3C: chThis = (byte)((lastXorCRCByte = chThis) + 0x61); break;
                    case 0x3D: chThis = (byte)((lastXorCRCByte = chThis) - 0x66); break;
                    case 0x3E: chThis = (byte)((lastXorCRCByte = chThis) + 0xAA); break;
                    case 0x3F: chThis = (byte)((lastXorCRCByte = chThis) - 0xD0); break;
                    case 0x40: chThis = (byte)((lastXorCRCByte = chThis) + 0xDD); break;
                    case 0x41: chThis = (byte)((lastXorCRCByte = chThis) + 0xDB); break;
                    case 0x42: chThis = (byte)((lastXorCRCByte = chThis) + 0xD8); break;
                    // Subtracting 0xD0 equals adding 0x30 modulo 256, so 0x41 becomes 0x71.
                    case 0x43: chThis = (byte)((lastXorCRCByte = chThis) - 0xD0); break;
                    case 0x44: chThis = (byte)((lastXorCRCByte = chThis) - 0x57); break;
                    case 0x45: chThis = (byte)((lastXorCRCByte = chThis) - 0x29); break;
                    case 0x46: chThis = (byte)((lastXorCRCByte = chThis) + 0xE4); break;
                    case 0x47: chThis = (byte)((lastXorCRCByte = chThis) - 0x8F); break;
                    case 0x48: chThis = (byte)((lastXorCRCByte = chThis) - 0x44); break;
                    case 0x49: chThis = (byte)((lastXorCRCByte = chThis) + 0xD9); break;
                    case 0x4A: chThis = (byte)((lastXorCRCByte = chThis) + 0xEC); break;
                    case 0x4B: chThis = (byte)((lastXorCRCByte = chThis) + 0x3B); break;
                    case 0x4C: chThis = (byte)((lastXorCRCByte = chThis) - 0x5F); break;
                    case 0x4D: chThis = (byte)((lastXorCRCByte = chThis) + 0x98); break;
                    case 0x4E: chThis = (byte)((lastXorCRCByte = chThis) - 0x3F); break;
                    case 0x4F: chThis = (byte)((lastXorCRCByte = chThis) + 0x7B); break;
                    case 0x50: chThis = (byte)((lastXorCRCByte = chThis) - 0xA9); break;
                    case 0x51: chThis = (byte)((lastXorCRCByte = chThis) - 0x26); break;
                    case 0x52: chThis = (byte)((lastXorCRCByte = chThis) - 0x7C); break;
                    case 0x53: chThis = (byte)((lastXorCRCByte = chThis) + 0xA2); break;
                    case 0x54: chThis = (byte)((lastXorCRCByte = chThis) - 0x59); break;
                    case 0x55: chThis = (byte)((lastXorCRCByte = chThis) - 0x3E); break;
                    case 0x56: chThis = (byte)((lastXorCRCByte = chThis) - 0x6B); break;
                    // An input of 0x77 becomes 0x00, and an input of 0x00 becomes -0x77, kept as
                    // 0x89.
                    case 0x57: chThis = (byte)((lastXorCRCByte = chThis) - 0x77); break;
                    case 0x58: chThis = (byte)((lastXorCRCByte = chThis) - 0x02); break;
                    case 0x59: chThis = (byte)((lastXorCRCByte = chThis) + 0xED); break;
                    case 0x5A: chThis = (byte)((lastXorCRCByte = chThis) - 0x04); break;
                    case 0x5B: chThis = (byte)((lastXorCRCByte = chThis) - 0x3A); break;
                    case 0x5C: chThis = (byte)((lastXorCRCByte = chThis) - 0x4E); break;
                    case 0x5D: chThis = (byte)((lastXorCRCByte = chThis) + 0x5B); break;
                    case 0x5E: chThis = (byte)((lastXorCRCByte = chThis) + 0xEB); break;
                    case 0x5F: chThis = (byte)((lastXorCRCByte = chThis) - 0xDB); break;
                    case 0x60: chThis = (byte)((lastXorCRCByte = chThis) - 0xB4); break;
                    case 0x61: chThis = (byte)((lastXorCRCByte = chThis) + 0x7B); break;
                    case 0x62: chThis = (byte)((lastXorCRCByte = chThis) - 0xC1); break;
                    case 0x63: chThis = (byte)((lastXorCRCByte = chThis) + 0xE4); break;
                    case 0x64: chThis = (byte)((lastXorCRCByte = chThis) + 0x7B); break;
                    case 0x65: chThis = (byte)((lastXorCRCByte = chThis) + 0x44); break;
                    case 0x66: chThis = (byte)((lastXorCRCByte = chThis) + 0x68); break;
                    case 0x67: chThis = (byte)((lastXorCRCByte = chThis) - 0x60); break;
                    case 0x68: chThis = (byte)((lastXorCRCByte = chThis) - 0x9B); break;
                    // Subtracting 0xFA equals adding 6 modulo 256, so 0x00 becomes 0x06 and 0xFE
                    // becomes 0x04.
                    case 0x69: chThis = (byte)((lastXorCRCByte = chThis) - 0xFA); break;
                    case 0x6A: chThis = (byte)((lastXorCRCByte = chThis) + 0x3C); break;
                    case 0x6B: chThis = (byte)((lastXorCRCByte = chThis) - 0xDE); break;
                    case 0x6C: chThis = (byte)((lastXorCRCByte = chThis) + 0x0B); break;
                    case 0x6D: chThis = (byte)((lastXorCRCByte = chThis) - 0xD8); break;
                    case 0x6E: chThis = (byte)((lastXorCRCByte = chThis) + 0xF3); break;
                    case 0x6F: chThis = (byte)((lastXorCRCByte = chThis) + 0x0C); break;
                    case 0x70: chThis = (byte)((lastXorCRCByte = chThis) - 0x55); break;
                    case 0x71: chThis = (byte)((lastXorCRCByte = chThis) - 0xA2); break;
                    case 0x72: chThis = (byte)((lastXorCRCByte = chThis) + 0xC1); break;
                    case 0x73: chThis = (byte)((lastXorCRCByte = chThis) + 0xB7); break;
                    case 0x74: chThis = (byte)((lastXorCRCByte = chThis) + 0x22); break;
                    case 0x75: chThis = (byte)((lastXorCRCByte = chThis) - 0x11); break;
                    case 0x76: chThis = (byte)((lastXorCRCByte = chThis) - 0xEE); break;
                    case 0x77: chThis = (byte)((lastXorCRCByte = chThis) - 0xCD); break;
                    case 0x78: chThis = (byte)((lastXorCRCByte = chThis) - 0xAD); break;
                    case 0x79: chThis = (byte)((lastXorCRCByte = chThis) + 0x2A); break;
                    case 0x7A: chThis = (byte)((lastXorCRCByte = chThis) + 0xD8); break;
                    case 0x7B: chThis = (byte)((lastXorCRCByte = chThis) + 0xF1); break;
                    case 0x7C: chThis = (byte)((lastXorCRCByte = chThis) - 0x67); break;
                    case 0x7D: chThis = (byte)((lastXorCRCByte = chThis) + 0x94); break;
                    case 0x7E: chThis = (byte)((lastXorCRCByte = chThis) - 0x90); break;
                    // Adding 0x02 moves 0xFE to 0x00 and 0xFF to 0x01, because the cast wraps.
                    case 0x7F: chThis = (byte)((lastXorCRCByte = chThis) + 0x02); break;
                    case 0x80: chThis = (byte)((lastXorCRCByte = chThis) + 0xD4); break;
                    case 0x81: chThis = (byte)((lastXorCRCByte = chThis) - 0x66); break;
                    case 0x82: chThis = (byte)((lastXorCRCByte = chThis) - 0x42); break;
                    case 0x83: chThis = (byte)((lastXorCRCByte = chThis) + 0x61); break;
                    case 0x84: chThis = (byte)((lastXorCRCByte = chThis) - 0x67); break;
                    case 0x85: chThis = (byte)((lastXorCRCByte = chThis) - 0x16); break;
                    case 0x86: chThis = (byte)((lastXorCRCByte = chThis) + 0xDD); break;
                    case 0x87: chThis = (byte)((lastXorCRCByte = chThis) + 0x87); break;
                    case 0x88: chThis = (byte)((lastXorCRCByte = chThis) - 0x22); break;
                    case 0x89: chThis = (byte)((lastXorCRCByte = chThis) + 0xBF); break;
                    case 0x8A: chThis = (byte)((lastXorCRCByte = chThis) - 0xB2); break;
                    case 0x8B: chThis = (byte)((lastXorCRCByte = chThis) + 0xAC); break;
                    case 0x8C: chThis = (byte)((lastXorCRCByte = chThis) + 0x1F); break;
                    case 0x8D: chThis = (byte)((lastXorCRCByte = chThis) + 0xBE); break;
                    case 0x8E: chThis = (byte)((lastXorCRCByte = chThis) + 0x43); break;
                    case 0x8F: chThis = (byte)((lastXorCRCByte = chThis) + 0x08); break;
                    case 0x90: chThis = (byte)((lastXorCRCByte = chThis) - 0xF5); break;
                    case 0x91: chThis = (byte)((lastXorCRCByte = chThis) - 0x4E); break;
                    case 0x92: chThis = (byte)((lastXorCRCByte = chThis) - 0x18); break;
                    case 0x93: chThis = (byte)((lastXorCRCByte = chThis) - 0x27); break;
                    case 0x94: chThis = (byte)((lastXorCRCByte = chThis) - 0xD7); break;
                    case 0x95: chThis = (byte)((lastXorCRCByte = chThis) - 0x64); break;
                    case 0x96: chThis = (byte)((lastXorCRCByte = chThis) + 0x8C); break;
                    case 0x97: chThis = (byte)((lastXorCRCByte = chThis) + 0xE7); break;
                    case 0x98: chThis = (byte)((lastXorCRCByte = chThis) - 0x7C); break;
                    case 0x99: chThis = (byte)((lastXorCRCByte = chThis) - 0xAD); break;
                    case 0x9A: chThis = (byte)((lastXorCRCByte = chThis) - 0xB7); break;
                    case 0x9B: chThis = (byte)((lastXorCRCByte = chThis) + 0xEC); break;
                    case 0x9C: chThis = (byte)((lastXorCRCByte = chThis) + 0x11); break;
                    // Subtracting 0x37 equals adding 0xC9 modulo 256, so 0x40 becomes 0x09.
                    case 0x9D: chThis = (byte)((lastXorCRCByte = chThis) - 0x37); break;
                    case 0x9E: chThis = (byte)((lastXorCRCByte = chThis) + 0x7C); break;
                    case 0x9F: chThis = (byte)((lastXorCRCByte = chThis) + 0x7F); break;
                    case 0xA0: chThis = (byte)((lastXorCRCByte = chThis) - 0x59); break;
                    case 0xA1: chThis = (byte)((lastXorCRCByte = chThis) - 0x4F); break;
                    case 0xA2: chThis = (byte)((lastXorCRCByte = chThis) - 0x6C); break;
                    case 0xA3: chThis = (byte)((lastXorCRCByte = chThis) + 0x74); break;
                    case 0xA4: chThis = (byte)((lastXorCRCByte = chThis) - 0x47); break;
                    case 0xA5: chThis = (byte)((lastXorCRCByte = chThis) - 0xE2); break;
                    case 0xA6: chThis = (byte)((lastXorCRCByte = chThis) - 0xDC); break;
                    case 0xA7: chThis = (byte)((lastXorCRCByte = chThis) - 0x26); break;
                    case 0xA8: chThis = (byte)((lastXorCRCByte = chThis) - 0xF5); break;
                    case 0xA9: chThis = (byte)((lastXorCRCByte = chThis) - 0x40); break;
                    case 0xAA: chThis = (byte)((lastXorCRCByte = chThis) + 0x39); break;
                    case 0xAB: chThis = (byte)((lastXorCRCByte = chThis) + 0xF3); break;
                    case 0xAC: chThis = (byte)((lastXorCRCByte = chThis) + 0x85); break;
                    case 0xAD: chThis = (byte)((lastXorCRCByte = chThis) - 0x1E); break;
                    case 0xAE: chThis = (byte)((lastXorCRCByte = chThis) + 0x3F); break;
                    // Subtracting 0xF6 equals adding 0x0A modulo 256, so 0x05 becomes 0x0F.
                    case 0xAF: chThis = (byte)((lastXorCRCByte = chThis) - 0xF6); break;
                    case 0xB0: chThis = (byte)((lastXorCRCByte = chThis) + 0xE7); break;
                    case 0xB1: chThis = (byte)((lastXorCRCByte = chThis) - 0x1E); break;
                    case 0xB2: chThis = (byte)((lastXorCRCByte = chThis) - 0x5D); break;
                    case 0xB3: chThis = (byte)((lastXorCRCByte = chThis) - 0x3F); break;
                    case 0xB4: chThis = (byte)((lastXorCRCByte = chThis) - 0x93); break;
                    case 0xB5: chThis = (byte)((lastXorCRCByte = chThis) - 0xDA); break;
                    case 0xB6: chThis = (byte)((lastXorCRCByte = chThis) + 0x65); break;
                    case 0xB7: chThis = (byte)((lastXorCRCByte = chThis) + 0xB8); break;
                    case 0xB8: chThis = (byte)((lastXorCRCByte = chThis) + 0x8C); break;
                    case 0xB9: chThis = (byte)((lastXorCRCByte = chThis) - 0x6E); break;
                    case 0xBA: chThis = (byte)((lastXorCRCByte = chThis) - 0x64); break;
                    case 0xBB: chThis = (byte)((lastXorCRCByte = chThis) - 0x46); break;
                    case 0xBC: chThis = (byte)((lastXorCRCByte = chThis) + 0x78); break;
                    case 0xBD: chThis = (byte)((lastXorCRCByte = chThis) + 0xE5); break;
                    case 0xBE: chThis = (byte)((lastXorCRCByte = chThis) - 0x38); break;
                    case 0xBF: chThis = (byte)((lastXorCRCByte = chThis) + 0x6C); break;
                    case 0xC0: chThis = (byte)((lastXorCRCByte = chThis) + 0x55); break;
                    case 0xC1: chThis = (byte)((lastXorCRCByte = chThis) + 0x63); break;
                    case 0xC2: chThis = (byte)((lastXorCRCByte = chThis) - 0x16); break;
                    case 0xC3: chThis = (byte)((lastXorCRCByte = chThis) - 0x15); break;
                    case 0xC4: chThis = (byte)((lastXorCRCByte = chThis) - 0xD3); break;
                    // Subtracting 0xA9 equals adding 0x57 modulo 256, so 0xA9 becomes 0x00 and
                    // 0x00 becomes 0x57.
                    case 0xC5: chThis = (byte)((lastXorCRCByte = chThis) - 0xA9); break;
                    case 0xC6: chThis = (byte)((lastXorCRCByte = chThis) + 0x0C); break;
                    case 0xC7: chThis = (byte)((lastXorCRCByte = chThis) + 0x48); break;
                    case 0xC8: chThis = (byte)((lastXorCRCByte = chThis) - 0x02); break;
                    case 0xC9: chThis = (byte)((lastXorCRCByte = chThis) - 0xD9); break;
                    case 0xCA: chThis = (byte)((lastXorCRCByte = chThis) + 0x53); break;
                    case 0xCB: chThis = (byte)((lastXorCRCByte = chThis) + 0xCE); break;
                    case 0xCC: chThis = (byte)((lastXorCRCByte = chThis) + 0x9D); break;
                    case 0xCD: chThis = (byte)((lastXorCRCByte = chThis) + 0xA8); break;
                    case 0xCE: chThis = (byte)((lastXorCRCByte = chThis) + 0x97); break;
                    case 0xCF: chThis = (byte)((lastXorCRCByte = chThis) + 0xEC); break;
                    case 0xD0: chThis = (byte)((lastXorCRCByte = chThis) - 0x94); break;
                    case 0xD1: chThis = (byte)((lastXorCRCByte = chThis) + 0x15); break;
                    case 0xD2: chThis = (byte)((lastXorCRCByte = chThis) + 0x3D); break;
                    case 0xD3: chThis = (byte)((lastXorCRCByte = chThis) + 0xC5); break;
                    case 0xD4: chThis = (byte)((lastXorCRCByte = chThis) + 0xAF); break;
                    case 0xD5: chThis = (byte)((lastXorCRCByte = chThis) - 0x96); break;
                    case 0xD6: chThis = (byte)((lastXorCRCByte = chThis) - 0x9A); break;
                    case 0xD7: chThis = (byte)((lastXorCRCByte = chThis) + 0x65); break;
                    case 0xD8: chThis = (byte)((lastXorCRCByte = chThis) - 0x59); break;
                    case 0xD9: chThis = (byte)((lastXorCRCByte = chThis) + 0xAF); break;
                    case 0xDA: chThis = (byte)((lastXorCRCByte = chThis) + 0x35); break;
                    case 0xDB: chThis = (byte)((lastXorCRCByte = chThis) + 0x32); break;
                    case 0xDC: chThis = (byte)((lastXorCRCByte = chThis) + 0xE1); break;
                    case 0xDD: chThis = (byte)((lastXorCRCByte = chThis) - 0x5A); break;
                    case 0xDE: chThis = (byte)((lastXorCRCByte = chThis) - 0x5E); break;
                    case 0xDF: chThis = (byte)((lastXorCRCByte = chThis) - 0xE2); break;
                    case 0xE0: chThis = (byte)((lastXorCRCByte = chThis) - 0x2E); break;
                    case 0xE1: chThis = (byte)((lastXorCRCByte = chThis) + 0xA2); break;
                    case 0xE2: chThis = (byte)((lastXorCRCByte = chThis) + 0x71); break;
                    case 0xE3: chThis = (byte)((lastXorCRCByte = chThis) - 0xA6); break;
                    case 0xE4: chThis = (byte)((lastXorCRCByte = chThis) - 0x7D); break;
                    case 0xE5: chThis = (byte)((lastXorCRCByte = chThis) - 0xCB); break;
                    case 0xE6: chThis = (byte)((lastXorCRCByte = chThis) + 0xF5); break;
                    case 0xE7: chThis = (byte)((lastXorCRCByte = chThis) + 0x09); break;
                    case 0xE8: chThis = (byte)((lastXorCRCByte = chThis) + 0x46); break;
                    case 0xE9: chThis = (byte)((lastXorCRCByte = chThis) + 0x61); break;
                    case 0xEA: chThis = (byte)((lastXorCRCByte = chThis) + 0xDE); break;
                    case 0xEB: chThis = (byte)((lastXorCRCByte = chThis) + 0x4E); break;
                    case 0xEC: chThis = (byte)((lastXorCRCByte = chThis) - 0x22); break;
                    // Subtracting 0xD3 equals adding 0x2D modulo 256, so 0xD3 becomes 0x00.
                    case 0xED: chThis = (byte)((lastXorCRCByte = chThis) - 0xD3); break;
                    case 0xEE: chThis = (byte)((lastXorCRCByte = chThis) - 0x66); break;
                    case 0xEF: chThis = (byte)((lastXorCRCByte = chThis) - 0x27); break;
                    case 0xF0: chThis = (byte)((lastXorCRCByte = chThis) - 0x13); break;
                    case 0xF1: chThis = (byte)((lastXorCRCByte = chThis) - 0x1B); break;
                    case 0xF2: chThis = (byte)((lastXorCRCByte = chThis) + 0x6B); break;
                    case 0xF3: chThis = (byte)((lastXorCRCByte = chThis) + 0x7F); break;
                    case 0xF4: chThis = (byte)((lastXorCRCByte = chThis) - 0x5A); break;
                    case 0xF5: chThis = (byte)((lastXorCRCByte = chThis) + 0x77); break;
                    case 0xF6: chThis = (byte)((lastXorCRCByte = chThis) + 0x25); break;
                    case 0xF7: chThis = (byte)((lastXorCRCByte = chThis) - 0xD4); break;
                    case 0xF8: chThis = (byte)((lastXorCRCByte = chThis) + 0xB5); break;
                    case 0xF9: chThis = (byte)((lastXorCRCByte = chThis) + 0x24); break;
                    case 0xFA: chThis = (byte)((lastXorCRCByte = chThis) - 0xF8); break;
                    case 0xFB: chThis = (byte)((lastXorCRCByte = chThis) - 0x67); break;
                    case 0xFC: chThis = (byte)((lastXorCRCByte = chThis) + 0xD6); break;
                    case 0xFD: chThis = (byte)((lastXorCRCByte = chThis) - 0x95); break;
                    case 0xFE: chThis = (byte)((lastXorCRCByte = chThis) - 0xBF); break;
                    // This is the last Low case. Within any one case, adding a fixed amount modulo
                    // 256 maps different input bytes to different outputs.
                    case 0xFF: chThis = (byte)((lastXorCRCByte = chThis) - 0xDC); break;
                }
                // Low stores one substitution of the encoded byte. Its sBox is the unshifted copy
                // of baseSBox, so this is a plain baseSBox lookup. Changing Low input byte i
                // alters stored positions i and i + 1 only, because the next selector uses that
                // input byte.
                xorCRC[currentIndex] = Substitute(chThis);
                bytesToEncode[currentIndex] = chThis;
            }
            // From here the result array is reordered by passes of fixed pair swaps. A 40-byte
            // pass swaps offsets 14 and 17 and offsets 7 and 31 in each window, and a 15-byte pass
            // swaps offsets 3 and 5 and offsets 4 and 12. The pairs in one pass never overlap, so
            // running the same pass twice restores the order. High runs six passes, Medium three
            // and Low one.
            if (this.SecurityLevel == SecurityLevel.Medium || this.SecurityLevel == SecurityLevel.High)
            {
                // High adds three passes ahead of the two that Medium also runs: a 40-byte pass, a
                // 15-byte pass, then the 40-byte pass again. For a 20-byte High array the passes
                // touch disjoint positions, so three of each act like one of each, and offsets 14
                // and 17, 3 and 5, and 4 and 12 end up swapped.
                if(this.SecurityLevel == SecurityLevel.High)
                {
                    // Windows start at 0, 40, 80 and so on. For a 100-byte array, the windows at 0
                    // and 40 get both swaps, and the window at 80 gets only the swap of indices 94
                    // and 97, because 100 reaches 98 but not 113.
                    for (int i = 0; i < xorCRC.Length; i += 40)
                    {
                        // The length must be at least i + 18 so that index i + 17 exists. An array
                        // of 17 bytes or fewer is left alone by this pass.
                        if (xorCRC.Length >= i + 17 + 1)
                        {
                            // pivot is the temporary for the swap: offset 17 is saved, takes the
                            // value at offset 14, and offset 14 then takes the saved value.
                            byte pivot = xorCRC[i + 17];
                            xorCRC[i + 17] = xorCRC[i + 14];
                            xorCRC[i + 14] = pivot;
                            // This needs at least i + 33 bytes. A 32-byte array gets the 14 and 17
                            // swap but not this one, while a 33-byte array gets both.
                            if (xorCRC.Length > i + 31 + 1)
                            {
                                // (8 << 2) - 1 is 31 and 8 - 1 is 7, so this swaps offsets 31 and
                                // 7 of the window.
                                pivot = xorCRC[i + (8 << 2) - 1];
                                xorCRC[i + (8 << 2) - 1] = xorCRC[i + 8 - 1];
                                xorCRC[i + 8 - 1] = pivot;
                            }
                        }
                    }

                    // Windows start at 0, 15, 30 and so on. For a 20-byte array only the window at
                    // 0 qualifies: it swaps 3 and 5, then 4 and 12, because 20 reaches both 6 and
                    // 14. The window at 15 would need 21 bytes.
                    for (int i2 = 0; i2 < xorCRC.Length; i2 += 15)
                    {
                        // This needs at least i2 + 6 bytes for index i2 + 5. A 5-byte array is not
                        // changed by any 15-byte pass.
                        if (xorCRC.Length >= i2 + 5 + 1)
                        {
                            byte pivot2 = xorCRC[i2 + 5];
                            xorCRC[i2 + 5] = xorCRC[i2 + 3];
                            xorCRC[i2 + 3] = pivot2;
                            // This needs at least i2 + 14 bytes, so a 13-byte array gets the 3 and
                            // 5 swap but not the 4 and 12 swap.
                            if (xorCRC.Length > i2 + 13)
                            {
                                pivot2 = xorCRC[i2 + 12];
                                xorCRC[i2 + 12] = xorCRC[i2 + 4];
                                xorCRC[i2 + 4] = pivot2;
                            }
                        }
                    }

                    // This pass repeats the first 40-byte pass. Swaps undo themselves, so
                    // positions the 15-byte pass in between left alone return to where they were.
                    // For a 40-byte array that pass never touches offsets 7, 14, 17 or 31, so the
                    // two 40-byte passes cancel, and only the 15-byte pass remains in effect at
                    // this point.
                    for (int i3 = 0; i3 < xorCRC.Length; i3 += 40)
                    {
                        if (xorCRC.Length >= i3 + 17 + 1)
                        {
                            // (32 >> 1) + 1 is 17, so pivot3 saves offset 17.
                            byte pivot3 = xorCRC[i3 + ((32 >> 1) + 1)];
                            // i3 - -17 is i3 + 17, and 3 + 11 is 14. Offset 17 takes offset 14,
                            // completing the same 14 and 17 swap as the first pass.
                            xorCRC[i3 - -17] = xorCRC[i3 + (3 + 11)];
                            xorCRC[i3 + 14] = pivot3;

                            // i3 + 32 means the same as the first pass's i + 31 + 1, so the size
                            // rule for the 7 and 31 swap is unchanged.
                            if (xorCRC.Length > i3 + 32)
                            {
                                pivot3 = xorCRC[i3 + 31];
                                xorCRC[i3 + 31] = xorCRC[i3 + 7];
                                xorCRC[i3 + 7] = pivot3;
                            }
                        }
                    }
                }
                // Medium starts its reordering here, and High continues. 6 - (2 - 2) is 6, so this
                // is the same 15-byte pass as before, with the same size rules.
                for (int i4 = 0; i4 < xorCRC.Length; i4 += 15)
                {
                    if (xorCRC.Length >= i4 + 6 - (2 - 2))
                    {
                        byte pivot4 = xorCRC[i4 + 5];
                        // i4 - -5 and i4 - -3 are i4 + 5 and i4 + 3, so this swaps offsets 3 and
                        // 5.
                        xorCRC[i4 - -5] = xorCRC[i4 + 3];
                        xorCRC[i4 - -3] = pivot4;

                        if (xorCRC.Length > i4 + 13)
                        {
                            pivot4 = xorCRC[i4 + 12];
                            xorCRC[i4 + 12] = xorCRC[i4 + 4];
                            xorCRC[i4 + 4] = pivot4;
                        }
                    }
                }

                // This is a 40-byte pass again, with the same swaps and size rules as the first.
                // For a 20-byte Medium array the 15-byte passes before and after it undo each
                // other, so the 14 and 17 swap from this pass is the only net change.
                for (int i5 = 0; i5 < xorCRC.Length; i5 += 40)
                {
                    if (xorCRC.Length >= i5 + 17 + 1)
                    {
                        // (14) + 3 is 17 and 7 + 7 is 14, so offsets 17 and 14 are exchanged.
                        byte pivot5 = xorCRC[i5 + ((14) + 3)];
                        xorCRC[i5 + 17] = xorCRC[i5 + (7 + 7)];
                        xorCRC[i5 + 14] = pivot5;

                        if (xorCRC.Length > i5 + 31 + 1)
                        {
                            pivot5 = xorCRC[i5 + 31];
                            // i5 - -8 - 1 is i5 + 7, so the second swap pairs offsets 31 and 7.
                            xorCRC[i5 + 31] = xorCRC[i5 - -8 - 1];
                            xorCRC[i5 - -8 - 1] = pivot5;
                        }
                    }
                }
            }

            // Every level ends with this 15-byte pass, and for Low it is the only reordering. A
            // 6-byte Low result at positions 0 to 5 comes out as x0 x1 x2 x5 x4 x3, while a 5-byte
            // result stays as it is.
            for (int i6 = 0; i6 < xorCRC.Length; i6 += 15)
            {
                if (xorCRC.Length >= i6 + 5 + 1)
                {
                    // 10 >> 1 is 5. On the next line, (18 >> 3) - 2 - (1 - 6) is 2 - 2 + 5, also
                    // 5, so offsets 5 and 3 are swapped.
                    byte pivot6 = xorCRC[i6 + (10 >> 1)];
                    xorCRC[i6 + (18 >> 3) - 2 - (1 - 6)] = xorCRC[i6 + 3];
                    xorCRC[i6 + 3] = pivot6;

                    if (xorCRC.Length > i6 + 13)
                    {
                        pivot6 = xorCRC[i6 + 12];
                        // 58 - 54 and 22 - 18 are both 4, so this swaps offsets 12 and 4.
                        xorCRC[i6 + 12] = xorCRC[i6 + (58 - 54)];
                        xorCRC[i6 + (22 - 18)] = pivot6;
                    }
                }
            }

            // The substituted and reordered array is returned, and the working copy of encoded
            // bytes is dropped. The result always has the same length as the input.
            return xorCRC;
        }

        #region Private Methods

        /// <summary>
        /// Gets the byte at the provided index, clamping the index to the bounds of the array.
        /// </summary>
        private byte TryGetByte(int currentIndex, int index, byte[] array)
        {
            // An index of zero or less counts as before the start. Encode passes currentIndex
            // minus 1 to 4, so this branch serves the first one to four positions. For
            // currentIndex 2 and index -2 it returns the first element, and for currentIndex 0 it
            // returns 0 without reading the array.
            if (index <= 0)
            {
                // At currentIndex 0 the first slot still holds the unencoded input byte, because
                // Encode writes it back only after this lookup. Once currentIndex is past 0, that
                // slot holds the encoded first byte, and that is what is returned.
                if (currentIndex != 0)
                {
                    // Index 0 also lands here, and the element returned is the same one it names.
                    return array[0];
                } 
                else
                {
                    return 0;
                }
            }
            else if (index < array.Length)
            {
                // Indices inside the array are returned as they are. From Encode they are always
                // below currentIndex, so they are bytes already encoded in the same call.
                return array[index];
            } 
            else
            {
                // An index at or past the end is answered with the last element. The lookbacks
                // from Encode always point below currentIndex, so they never reach this branch.
                return array[array.Length - 1];
            }
        }

        /// <summary>
        /// Substitutes the provided byte with the value at that index position in the SBOX.
        /// </summary>
        private byte Substitute(byte byteToSubstitute)
        {
            // A byte ranges from 0 to 255 and sBox has 256 entries, so the lookup always stays in
            // range. It reads the sBox field as last rebuilt by Encode, so the same byte can map
            // to different values across calls with different keys. The field is shared by all
            // calls on the instance.
            return sBox[byteToSubstitute];
        }

        #endregion
    }
}
