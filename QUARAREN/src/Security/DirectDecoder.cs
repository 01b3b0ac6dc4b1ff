/*
 * Maps an input byte array to a new array of the same length through a chain of steps. The
 * instance's SecurityLevel sets how deep the chain goes, and the input length picks the constants.
 * Encode first chooses a lookup row and derives the per-call table sBox from baseSBox, shifted by
 * one or two row bytes for Medium and High, then builds its inverse reSBox. It then reorders a
 * private copy of the input with fixed position swaps. Finally it walks the bytes in order,
 * passing each through reSBox and adding an offset picked by a 256-way switch on a selector that
 * mixes the current row entry with the previous output byte.
 */
using System;

namespace QUARAREN.Security
{
    /// <summary>
    /// Subclass of SecurityEncoder that overrides Encode. Besides the fixed baseSBox it keeps two
    /// mutable 256-entry tables, sBox and reSBox, which every Encode call rebuilds before use and
    /// which Substitute and ReSubstitute read. The tables are instance fields rather than locals,
    /// so the helpers only give meaningful results while an Encode call on the same instance has
    /// set them up.
    /// </summary>
    public class DirectDecoder : SecurityEncoder
    {
        #region Constructor

        /// <summary>
        /// Only forwards the level to the base constructor. Encode later reads the level through
        /// the inherited SecurityLevel property, so no table is built here, and sBox and reSBox
        /// stay null until the first Encode call fills them.
        /// </summary>
        public DirectDecoder(SecurityLevel defaultSecurityLevel) : base(defaultSecurityLevel) { }

        #endregion

        #region Byte Substitution

        /// <summary>
        /// Per-call substitution table. It is a clone of baseSBox, left as is for Low, with row
        /// entry 1 added to every slot for Medium, and with row entries 1 and 3 added for High, all
        /// modulo 256. Substitute reads it to build the High and Medium selectors and to transform
        /// neighbour bytes inside many cases.
        /// </summary>
        private byte[] sBox;    /* Substitution box */


        /// <summary>
        /// Inverse of sBox, rebuilt in every Encode call so that reSBox[sBox[i]] equals i whenever
        /// sBox holds each value once. For example, if sBox[7] is 200, then reSBox[200] is set to
        /// 7. ReSubstitute reads it once per input byte for Medium and Low, and twice for High.
        /// </summary>
        private byte[] reSBox; /* The inverse of sbox */


        /// <summary>
        /// Fixed 256-entry starting table, indexed by any byte value. The shown methods only read
        /// and clone it, so every call at every level starts from the same entries regardless of
        /// earlier calls.
        /// </summary>
        private readonly byte[] baseSBox =
        {
            0x33, 0xbd, 0x01, 0xbb, 0x49, 0x64, 0x57, 0x3a, 0xed, 0x0f, 0xab, 0x66, 0x1f, 0x98, 0xeb, 0x5f,
            0x14, 0x1b, 0xfd, 0x6d, 0x2e, 0xb2, 0x06, 0xd0, 0x37, 0x82, 0xfe, 0x86, 0xe6, 0xe2, 0xec, 0xc8,
            0xd4, 0x0b, 0xaa, 0x43, 0x96, 0xe1, 0xb1, 0x54, 0x8b, 0x2b, 0xcc, 0x71, 0x30, 0x28, 0xc7, 0x51,
            0x04, 0xfb, 0x11, 0x59, 0xb4, 0x07, 0x2c, 0xbf, 0x47, 0x92, 0x41, 0x84, 0xbc, 0xda, 0x26, 0xdb,
            0x62, 0x6b, 0xce, 0xf0, 0x9a, 0xfc, 0xaf, 0x58, 0x70, 0xb3, 0x88, 0x4d, 0x5e, 0x6c, 0x5c, 0x55,
            0x0c, 0x34, 0xb0, 0x13, 0x29, 0xe4, 0xa6, 0xc3, 0x24, 0x4b, 0x8d, 0x0d, 0xc9, 0x22, 0xd1, 0x93,
            0xbe, 0x6e, 0x3c, 0x9b, 0xdc, 0x8f, 0xca, 0xe3, 0x39, 0x4c, 0x48, 0xac, 0x4f, 0xba, 0x12, 0x1c,
            0x9c, 0x75, 0x56, 0xff, 0x9d, 0x02, 0xf3, 0xee, 0x85, 0x7b, 0x61, 0x65, 0x8e, 0xd7, 0x67, 0xd3,
            0xd2, 0x40, 0xe0, 0xdd, 0xc6, 0x10, 0x21, 0xf1, 0x1e, 0xc0, 0xcf, 0xa0, 0x8a, 0xe9, 0xb6, 0x50,
            0x25, 0x27, 0x74, 0x5a, 0x17, 0xc5, 0xa8, 0xcb, 0x52, 0x08, 0x3b, 0x0a, 0x2d, 0xe8, 0xb9, 0x5b,
            0xf6, 0x46, 0x63, 0x6f, 0x38, 0x36, 0xc4, 0x91, 0x7c, 0x68, 0x19, 0x9e, 0xde, 0x35, 0xf9, 0x9f,
            0x87, 0xae, 0xd6, 0x69, 0x15, 0xd8, 0xb5, 0xf7, 0xd5, 0x77, 0x18, 0x42, 0xa4, 0xf2, 0x7a, 0x79,
            0x81, 0xa7, 0xa1, 0x4a, 0xa2, 0xc1, 0x99, 0xf8, 0x53, 0x3f, 0xad, 0xc2, 0x16, 0x8c, 0x90, 0xcd,
            0xf4, 0x45, 0x1d, 0xfa, 0x78, 0xf5, 0x76, 0xdf, 0x7d, 0x32, 0x97, 0x83, 0x73, 0x7f, 0x44, 0x2f,
            0x2a, 0xd9, 0x4e, 0xea, 0x23, 0xb7, 0xe5, 0x3d, 0x3e, 0xa3, 0x20, 0x09, 0xa5, 0xb8, 0xe7, 0x05,
            0x1a, 0x5d, 0x94, 0x72, 0x7e, 0x80, 0x89, 0x95, 0x00, 0x0e, 0xa9, 0x03, 0x6a, 0x31, 0xef, 0x60,
        };


        #endregion

        #region Methods

        /// <summary>
        /// Works in four stages that must run in this order. It picks a lookup row from level and
        /// input length, builds sBox and reSBox from that row, reorders the copy with swap passes,
        /// and then converts each byte in turn. The result always has the input's length. A null
        /// argument throws at the Clone call, and an empty one still rebuilds both tables but
        /// returns an empty array.
        /// </summary>
        public override byte[] Encode(byte[] bytesToDecode)
        {
            // Work on a copy, so that the caller's array stays as it was.
            bytesToDecode = (byte[])bytesToDecode.Clone();
            // Written one position at a time by the final loop. Each of the three per-level
            // switches has a case for every selector value from 0 to 255, so every position
            // receives a value.
            byte[] output = new byte[bytesToDecode.Length];
            // Stays null only if SecurityLevel is none of High, Medium or Low. In that case the
            // read of lookup[1] further down throws a NullReferenceException before any output is
            // produced.
            byte[] lookup = null;

            // The level fixes the row width: 10 bytes for High, 8 for Medium and 6 for Low. The
            // input length then picks one of eight rows inside that level. The chosen row later
            // cycles as the selector key and also supplies the sBox shift amounts.
            switch (this.SecurityLevel)
            {
                case SecurityLevel.High:
                    // Lengths 1 to 7 each get their own row. Length 0 and every length of 8 or
                    // more share the default row, so an 8-byte input and a 5000-byte input at this
                    // level start from the same constants.
                    switch (bytesToDecode.Length)
                    {
                        // For a 1-byte input only entry 0 reaches the byte loop. Entries 1 and 3
                        // still matter, because they shift every sBox value and so change both the
                        // inverse table and every Substitute call.
                        case 1: lookup = new byte[] { 0x00, 0x04, 0xC8, 0x77, 0xFC, 0x6D, 0xC9, 0x06, 0x42, 0x7D}; break;
                        case 2: lookup = new byte[] { 0x56, 0x3C, 0xA6, 0x91, 0x72, 0x49, 0x18, 0x06, 0x3D, 0x8E}; break;
                        case 3: lookup = new byte[] { 0x0F, 0xB7, 0xA4, 0x3D, 0x46, 0x52, 0x30, 0x42, 0xC4, 0x7D}; break;
                        case 4: lookup = new byte[] { 0xF3, 0xCB, 0x24, 0xBF, 0x69, 0x32, 0x78, 0x75, 0x6C, 0xB3}; break;
                        case 5: lookup = new byte[] { 0x2A, 0x97, 0x6D, 0x4F, 0x08, 0x57, 0xBC, 0x57, 0x95, 0x73}; break;
                        case 6: lookup = new byte[] { 0xE1, 0x6D, 0x4F, 0xA4, 0xA6, 0x8E, 0x50, 0x24, 0x6D, 0x30}; break;
                        case 7: lookup = new byte[] { 0xEE, 0x08, 0x18, 0xCE, 0xFA, 0x9D, 0x81, 0x77, 0x50, 0xB4}; break;
                        // Row used for empty inputs and for all inputs of 8 bytes or more. Its ten
                        // entries repeat every ten positions in the byte loop.
                        default: lookup = new byte[] { 0xFA, 0x78, 0xC4, 0x78, 0xC3, 0x42, 0x32, 0x46, 0xCB, 0x29}; break;
                    }
                    // Ends the High branch of the row choice. C# does not allow a non-empty switch
                    // section to fall through into the Medium label, so this break is required.
                    break;
                case SecurityLevel.Medium:
                    // Same length-based choice, but these rows have eight entries. loopControl
                    // therefore wraps after eight positions, and only entry 1 of the row shifts
                    // sBox at this level.
                    switch (bytesToDecode.Length)
                    {
                        case 1: lookup = new byte[] { 0xFA, 0x78, 0x42, 0xC3, 0x46, 0xCB, 0x29, 0x78}; break;
                        case 2: lookup = new byte[] { 0x2A, 0x08, 0x4F, 0x57, 0xBC, 0x95, 0x73, 0x97}; break;
                        case 3: lookup = new byte[] { 0x6D, 0x00, 0x04, 0xC8, 0x77, 0xC9, 0xFC, 0x06}; break;
                        case 4: lookup = new byte[] { 0x0F, 0xB7, 0x46, 0x3D, 0x52, 0x7D, 0x30, 0xC4}; break;
                        case 5: lookup = new byte[] { 0x50, 0xEE, 0x08, 0xCE, 0x18, 0x9D, 0x81, 0xB4}; break;
                        case 6: lookup = new byte[] { 0xF3, 0xBF, 0x24, 0x69, 0x3A, 0x6C, 0x75, 0xB3}; break;
                        case 7: lookup = new byte[] { 0xE1, 0xA4, 0x24, 0xA6, 0x6D, 0x4F, 0x8E, 0x30}; break;
                        // Default Medium row, shared by length 0 and by lengths of 8 or more.
                        default: lookup = new byte[] { 0x49, 0x56, 0x3C, 0x91, 0xA6, 0x72, 0x18, 0x06}; break;
                    }
                    break;
                case SecurityLevel.Low:
                    // Low rows have six entries. sBox stays equal to baseSBox at this level, so
                    // the row here feeds only the selector sum in the byte loop.
                    switch (bytesToDecode.Length)
                    {
                        case 1: lookup = new byte[] { 0x2A, 0x08, 0x57, 0xBC, 0x95, 0x97}; break;
                        case 2: lookup = new byte[] { 0xEE, 0x08, 0xCE, 0x9D, 0x81, 0xB4}; break;
                        case 3: lookup = new byte[] { 0xFA, 0x78, 0x42, 0x46, 0xCB, 0x29}; break;
                        case 4: lookup = new byte[] { 0xE1, 0x24, 0xA6, 0x6D, 0x8E, 0x30}; break;
                        case 5: lookup = new byte[] { 0x56, 0x3C, 0x91, 0xA6, 0x18, 0x06}; break;
                        case 6: lookup = new byte[] { 0x0F, 0x3D, 0x52, 0x7D, 0x30, 0xC4}; break;
                        case 7: lookup = new byte[] { 0xF3, 0xBF, 0x69, 0x6C, 0x75, 0xB3}; break;
                        // Default Low row, used for empty inputs and for inputs of 8 bytes or
                        // more. The loop cycles through it every six positions.
                        default: lookup = new byte[] { 0x6D, 0x04, 0xC8, 0x77, 0xFC, 0x06}; break;
                }   break;
            }

            // Starts sBox from a fresh clone on every call, so shifts never pile up across calls
            // and baseSBox keeps its values. lookupByte starts as row entry 1, the first shift
            // amount.
            this.sBox = (byte[])baseSBox.Clone(); byte lookupByte = lookup[1];
            // Low skips both shift loops, so its sBox is an unchanged copy of baseSBox and its
            // reSBox is the inverse of baseSBox.
            if (this.SecurityLevel != SecurityLevel.Low)
            {
                // Adds the same amount to all 256 slots, and the (byte) cast keeps the result
                // modulo 256. For example, a slot of 250 plus a shift of 10 gives 260, which is
                // stored as 4. Adding one constant to every slot keeps distinct values distinct,
                // so if baseSBox holds each value once, the shifted table does too.
                for (int x = 0; x < 256; x++) { this.sBox[x] = (byte)(baseSBox[x] + lookupByte); }
                // High shifts a second time with row entry 3. Its total shift is entry 1 plus
                // entry 3 modulo 256; for example, shifts of 200 and 100 act like a single shift
                // of 44.
                if (this.SecurityLevel == SecurityLevel.High)
                {
                    lookupByte = lookup[3];
                    // Reads this.sBox rather than baseSBox, so the second shift stacks on the
                    // first instead of replacing it.
                    for (int x = 0; x < 256; x++) { this.sBox[x] = (byte)(this.sBox[x] + lookupByte); }
                }
            }

            /* To make this into a reversible algorithm, we have to compute the inverse transpose of the substitution table */

            reSBox = new byte[256];
            // A byte counter can never exceed 255, so a for loop testing counter <= 255 would
            // never end. The do-while below instead stops on the post-increment test.
            byte counter = 0;
            // The test compares the value before the increment. The body runs for 0 through 255,
            // and when counter is 255 the test 255 < 255 fails, ending the loop after exactly 256
            // passes. If sBox ever held a value twice, the later index would win and some reSBox
            // slots would keep their initial 0.
            do { reSBox[sBox[counter]] = counter; } while (counter++ < 255);

            /* Simple swap */

            for (int x = 0; x < bytesToDecode.Length; x += 15)
            {
                // Each 15-byte block is reordered only if index x+5 exists. A 5-byte input is
                // therefore left in place by every pass, since the small passes need 6 bytes and
                // the big passes need 18.
                if (bytesToDecode.Length >= x + 6)
                {
                    // Exchanges x+3 and x+5 through a temporary. A swap is its own inverse, so
                    // running an identical pass twice in a row restores the original order.
                    byte temp = bytesToDecode[x + 3];
                    bytesToDecode[x + 3] = bytesToDecode[x + 5];
                    bytesToDecode[x + 5] = temp;
                    // Needs at least x+14 bytes. A 13-byte input gets only the exchange of
                    // positions 3 and 5, while a 14-byte input also gets the exchange of 4 and 12.
                    // For a 20-byte input, the block at 0 gets both exchanges, and the block at 15
                    // gets neither because it would need 21 bytes.
                    if (bytesToDecode.Length > x + 13)
                    {
                        // Positions x+3, x+4, x+5 and x+12 all lie inside the current 15-byte
                        // block. Blocks therefore never touch each other's bytes, and the order in
                        // which blocks are visited within one pass does not change the result.
                        temp = bytesToDecode[x + 4];
                        bytesToDecode[x + 4] = bytesToDecode[x + 12];
                        bytesToDecode[x + 12] = temp;
                    }
                }
            }

            // Medium and High add further reorder passes, while Low keeps just the single small
            // pass above. In total Medium runs small, big, small, and High runs small, big, small,
            // big, small, big. A small pass and a big pass can touch the same index, for example
            // 57, which is 45+12 for a small block and 40+17 for a big one. In longer inputs the
            // order of the passes therefore matters.
            if (this.SecurityLevel == SecurityLevel.Medium || this.SecurityLevel == SecurityLevel.High)
            {
                //Second big swap
                for (int x = 0; x < bytesToDecode.Length; x += 40)
                {
                    // Works on 40-byte blocks and needs index x+17, so inputs under 18 bytes come
                    // through unchanged. A 25-byte input gets only the exchange of positions 14
                    // and 17 in its first block.
                    if (bytesToDecode.Length >= x + 18)
                    {
                        // Exchanges x+14 and x+17, both inside the current 40-byte block, so
                        // neighbouring blocks stay independent.
                        byte temp = bytesToDecode[x + 14];
                        bytesToDecode[x + 14] = bytesToDecode[x + 17];
                        bytesToDecode[x + 17] = temp;
                        // Needs at least x+33 bytes. A 32-byte input therefore skips the exchange
                        // of 7 and 31 even though index 31 exists, and with 33 bytes both
                        // exchanges happen.
                        if (bytesToDecode.Length > x + 32)
                        {
                            // Positions x+7 and x+31 do not overlap x+14 or x+17, so the two
                            // exchanges within a block do not interfere with each other.
                            temp = bytesToDecode[x + 7];
                            bytesToDecode[x + 7] = bytesToDecode[x + 31];
                            bytesToDecode[x + 31] = temp;
                        }
                    }
                }

                // First small swap
                for (int x = 0; x < bytesToDecode.Length; x += 15)
                {
                    // Runs with exactly the bounds of the first small pass. For Medium this is the
                    // last reordering step before the byte loop begins.
                    if (bytesToDecode.Length >= x + 6)
                    {
                        byte temp = bytesToDecode[x + 3];
                        bytesToDecode[x + 3] = bytesToDecode[x + 5];
                        bytesToDecode[x + 5] = temp;
                        // Same 14-byte minimum per block as in the first small pass, so the
                        // position pairs exchanged for a given length are the same in every small
                        // pass.
                        if (bytesToDecode.Length > x + 13)
                        {
                            temp = bytesToDecode[x + 4];
                            bytesToDecode[x + 4] = bytesToDecode[x + 12];
                            bytesToDecode[x + 12] = temp;
                        }
                    }
                }

                // High-only passes. Their block bounds repeat the earlier ones, so for a given
                // input length the same index pairs are exchanged each time, but they are
                // interleaved differently with the other pass type.
                if (this.SecurityLevel == SecurityLevel.High)
                {
                    // Second big swap 2
                    for (int x = 0; x < bytesToDecode.Length; x += 40)
                    {
                        // Second big pass for High, running after two small passes. It uses the
                        // 18-byte and 33-byte thresholds of the first big pass.
                        if (bytesToDecode.Length >= x + 18)
                        {
                            byte temp = bytesToDecode[x + 14];
                            bytesToDecode[x + 14] = bytesToDecode[x + 17];
                            bytesToDecode[x + 17] = temp;
                            // As in the other big passes, the exchange of 7 and 31 needs at least
                            // x+33 bytes in the array.
                            if (bytesToDecode.Length > x + 32)
                            {
                                temp = bytesToDecode[x + 7];
                                bytesToDecode[x + 7] = bytesToDecode[x + 31];
                                bytesToDecode[x + 31] = temp;
                            }
                        }
                    }

                    // Second small swap
                    for (int x = 0; x < bytesToDecode.Length; x += 15)
                    {
                        // Third small pass for High. The 6-byte and 14-byte thresholds per block
                        // are unchanged.
                        if (bytesToDecode.Length >= x + 6)
                        {
                            byte temp = bytesToDecode[x + 3];
                            bytesToDecode[x + 3] = bytesToDecode[x + 5];
                            bytesToDecode[x + 5] = temp;
                            if (bytesToDecode.Length > x + 13)
                            {
                                temp = bytesToDecode[x + 4];
                                bytesToDecode[x + 4] = bytesToDecode[x + 12];
                                bytesToDecode[x + 12] = temp;
                            }
                        }
                    }

                    // First big swap 2
                    for (int x = 0; x < bytesToDecode.Length; x += 40)
                    {
                        // Third and final big pass for High. After it, the working array holds the
                        // reordered bytes that the conversion loop reads.
                        if (bytesToDecode.Length >= x + 18)
                        {
                            byte temp = bytesToDecode[x + 14];
                            bytesToDecode[x + 14] = bytesToDecode[x + 17];
                            bytesToDecode[x + 17] = temp;
                            if (bytesToDecode.Length > x + 32)
                            {
                                temp = bytesToDecode[x + 7];
                                bytesToDecode[x + 7] = bytesToDecode[x + 31];
                                bytesToDecode[x + 31] = temp;
                            }
                        }
                    }
                }
            }

            // Begin actual decoding
            byte lastInt = 0x00;
            // x visits every position once, and loopControl indexes the lookup row alongside it.
            // lastInt carries the previous output byte into the next position and starts at 0 for
            // position 0, so each output depends on every earlier one.
            for (int x = 0, loopControl = 0; x < bytesToDecode.Length; loopControl++, x++)
            {
                // Resets before the row is read, so the index always stays inside the row. With a
                // 10-entry High row, positions 0 to 9 use entries 0 to 9, position 10 uses entry 0
                // again, and position 24 of a 25-byte input uses entry 4.
                if (loopControl >= lookup.Length) { loopControl = 0; }

                // The level sets the work per byte. High uses two reSBox passes and a
                // twice-substituted selector. Medium uses one reSBox pass and a single sBox lookup
                // in the selector. Low uses one reSBox pass, a plain sum as selector, and no
                // neighbour byte in its cases.
                switch (this.SecurityLevel)
                {
                    case SecurityLevel.High:
                        // Positions below x already hold converted values written by earlier
                        // iterations. Position x and those above still hold the output of the swap
                        // passes.
                        byte thisInt = bytesToDecode[x];
                        // Applies reSBox twice and stores the result back into the working array
                        // before the case runs. When TryGetByte then reads x-1 to x-4, or position
                        // 0, it sees converted values rather than swapped input bytes.
                        byte s = (bytesToDecode[x] = ReSubstitute(ReSubstitute(thisInt)));

                        // Builds the selector by adding lastInt to the row entry, passing the sum
                        // through sBox, adding lastInt again, passing it through sBox again, and
                        // adding lastInt a third time, cutting each sum to a byte. For example,
                        // with row entry 10 and lastInt 5, if sBox[15] were 100 and sBox[105] were
                        // 250, the final sum 255 would select case 255. A different lastInt
                        // usually lands on a different case.
                        switch ((byte)(Substitute((byte)(Substitute((byte)(lookup[loopControl] + lastInt)) + lastInt)) + lastInt))
                        {
                            // Each case adds a constant and one earlier byte to s, sometimes
                            // passing that byte through sBox first, keeps the low 8 bits, and
                            // stores the result as both the output and the next lastInt. For
                            // example, s=100 with a substituted neighbour of 60 gives 373, which
                            // is stored as 117. At x=0 TryGetByte yields 0, so sBox[0] is added
                            // rather than 0.
                            case 0: output[x] = lastInt = (byte)(s + 213 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            // Subtractions wrap in the same way. s=20 with a substituted neighbour
                            // of 200 gives 20+133-200=-47, and the (byte) cast stores 209.
                            case 1: output[x] = lastInt = (byte)(s + 133 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            // Uses the byte directly before x without substitution. s=90 with a
                            // neighbour of 10 gives 300, stored as 44. At x=0 the neighbour is 0,
                            // and the result is simply (byte)(s+200).
                            case 2: output[x] = lastInt = (byte)(s + 200 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            // A constant of -91 acts like +165 modulo 256. s=40 with a substituted
                            // neighbour of 30 gives -21, stored as 235.
                            case 3: output[x] = lastInt = (byte)(s - 91 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            // Reads three back. For x=1 and x=2 the index is 0 or negative, so
                            // TryGetByte supplies the converted byte at position 0.
                            case 4: output[x] = lastInt = (byte)(s - 45 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 5: output[x] = lastInt = (byte)(s + 76 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 6: output[x] = lastInt = (byte)(s + 27 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 7: output[x] = lastInt = (byte)(s - 10 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            // -228 is the same as +28 modulo 256. s=0 with a neighbour of 0 gives
                            // -228, stored as 28.
                            case 8: output[x] = lastInt = (byte)(s - 228 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 9: output[x] = lastInt = (byte)(s - 100 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 10: output[x] = lastInt = (byte)(s - 44 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 11: output[x] = lastInt = (byte)(s + 178 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            // +246 acts as -10 modulo 256. s=5 with a neighbour of 3 gives 254.
                            case 12: output[x] = lastInt = (byte)(s + 246 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 13: output[x] = lastInt = (byte)(s + 233 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 14: output[x] = lastInt = (byte)(s - 51 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 15: output[x] = lastInt = (byte)(s - 167 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 16: output[x] = lastInt = (byte)(s + 183 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 17: output[x] = lastInt = (byte)(s - 84 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 18: output[x] = lastInt = (byte)(s - 167 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 19: output[x] = lastInt = (byte)(s - 227 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 20: output[x] = lastInt = (byte)(s - 206 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 21: output[x] = lastInt = (byte)(s + 83 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 22: output[x] = lastInt = (byte)(s + 61 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 23: output[x] = lastInt = (byte)(s - 106 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 24: output[x] = lastInt = (byte)(s + 196 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 25: output[x] = lastInt = (byte)(s + 144 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 26: output[x] = lastInt = (byte)(s - 64 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 27: output[x] = lastInt = (byte)(s + 82 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 28: output[x] = lastInt = (byte)(s + 122 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 29: output[x] = lastInt = (byte)(s + 100 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            // -254 is +2 modulo 256. s=7 with a neighbour of 1 gives -246, stored
                            // as 10.
                            case 30: output[x] = lastInt = (byte)(s - 254 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 31: output[x] = lastInt = (byte)(s - 112 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 32: output[x] = lastInt = (byte)(s - 36 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 33: output[x] = lastInt = (byte)(s + 147 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 34: output[x] = lastInt = (byte)(s - 48 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 35: output[x] = lastInt = (byte)(s + 72 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            // Shares the constant +6 with case 69, but reads one back instead of
                            // four. At x=1 both cases read position 0, and from x=2 on they
                            // usually read different bytes.
                            case 36: output[x] = lastInt = (byte)(s + 6 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 37: output[x] = lastInt = (byte)(s - 135 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 38: output[x] = lastInt = (byte)(s - 107 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 39: output[x] = lastInt = (byte)(s + 9 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 40: output[x] = lastInt = (byte)(s + 245 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 41: output[x] = lastInt = (byte)(s + 234 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 42: output[x] = lastInt = (byte)(s + 151 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 43: output[x] = lastInt = (byte)(s + 210 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 44: output[x] = lastInt = (byte)(s - 30 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 45: output[x] = lastInt = (byte)(s - 144 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 46: output[x] = lastInt = (byte)(s - 115 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 47: output[x] = lastInt = (byte)(s - 87 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 48: output[x] = lastInt = (byte)(s - 32 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 49: output[x] = lastInt = (byte)(s + 97 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 50: output[x] = lastInt = (byte)(s + 146 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 51: output[x] = lastInt = (byte)(s - 56 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 52: output[x] = lastInt = (byte)(s - 125 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 53: output[x] = lastInt = (byte)(s + 165 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 54: output[x] = lastInt = (byte)(s + 66 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 55: output[x] = lastInt = (byte)(s + 134 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 56: output[x] = lastInt = (byte)(s - 165 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 57: output[x] = lastInt = (byte)(s + 250 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 58: output[x] = lastInt = (byte)(s + 23 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 59: output[x] = lastInt = (byte)(s - 155 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 60: output[x] = lastInt = (byte)(s - 12 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 61: output[x] = lastInt = (byte)(s - 12 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 62: output[x] = lastInt = (byte)(s - 76 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 63: output[x] = lastInt = (byte)(s + 37 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            // Reads two back. At x=1 the index is -1, and TryGetByte returns
                            // array[0], the byte converted at position 0 one step earlier.
                            case 64: output[x] = lastInt = (byte)(s + 8 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 65: output[x] = lastInt = (byte)(s - 76 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 66: output[x] = lastInt = (byte)(s - 250 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 67: output[x] = lastInt = (byte)(s + 93 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 68: output[x] = lastInt = (byte)(s - 31 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 69: output[x] = lastInt = (byte)(s + 6 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 70: output[x] = lastInt = (byte)(s - 23 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 71: output[x] = lastInt = (byte)(s + 94 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 72: output[x] = lastInt = (byte)(s - 32 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 73: output[x] = lastInt = (byte)(s - 194 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 74: output[x] = lastInt = (byte)(s + 132 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 75: output[x] = lastInt = (byte)(s - 2 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 76: output[x] = lastInt = (byte)(s + 251 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 77: output[x] = lastInt = (byte)(s + 80 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 78: output[x] = lastInt = (byte)(s + 65 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 79: output[x] = lastInt = (byte)(s - 99 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 80: output[x] = lastInt = (byte)(s - 157 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 81: output[x] = lastInt = (byte)(s + 31 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 82: output[x] = lastInt = (byte)(s - 65 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 83: output[x] = lastInt = (byte)(s + 111 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 84: output[x] = lastInt = (byte)(s - 60 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 85: output[x] = lastInt = (byte)(s + 10 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 86: output[x] = lastInt = (byte)(s + 141 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 87: output[x] = lastInt = (byte)(s + 182 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 88: output[x] = lastInt = (byte)(s + 137 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 89: output[x] = lastInt = (byte)(s - 61 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 90: output[x] = lastInt = (byte)(s + 151 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 91: output[x] = lastInt = (byte)(s + 16 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            // s=0 with a neighbour of 0 gives -1, stored as 255. A larger
                            // neighbour pushes the result up from there modulo 256.
                            case 92: output[x] = lastInt = (byte)(s - 1 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 93: output[x] = lastInt = (byte)(s - 126 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 94: output[x] = lastInt = (byte)(s - 108 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 95: output[x] = lastInt = (byte)(s - 243 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 96: output[x] = lastInt = (byte)(s - 81 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 97: output[x] = lastInt = (byte)(s - 117 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 98: output[x] = lastInt = (byte)(s + 171 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 99: output[x] = lastInt = (byte)(s - 228 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 100: output[x] = lastInt = (byte)(s + 39 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 101: output[x] = lastInt = (byte)(s + 239 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 102: output[x] = lastInt = (byte)(s + 249 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 103: output[x] = lastInt = (byte)(s + 247 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 104: output[x] = lastInt = (byte)(s - 163 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 105: output[x] = lastInt = (byte)(s + 143 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 106: output[x] = lastInt = (byte)(s - 182 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 107: output[x] = lastInt = (byte)(s + 16 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 108: output[x] = lastInt = (byte)(s - 144 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 109: output[x] = lastInt = (byte)(s - 62 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 110: output[x] = lastInt = (byte)(s + 102 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 111: output[x] = lastInt = (byte)(s + 10 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 112: output[x] = lastInt = (byte)(s - 158 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 113: output[x] = lastInt = (byte)(s + 26 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 114: output[x] = lastInt = (byte)(s + 218 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 115: output[x] = lastInt = (byte)(s + 175 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 116: output[x] = lastInt = (byte)(s - 160 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 117: output[x] = lastInt = (byte)(s - 127 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 118: output[x] = lastInt = (byte)(s + 44 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 119: output[x] = lastInt = (byte)(s + 247 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 120: output[x] = lastInt = (byte)(s - 177 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 121: output[x] = lastInt = (byte)(s + 206 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 122: output[x] = lastInt = (byte)(s + 126 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 123: output[x] = lastInt = (byte)(s + 212 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 124: output[x] = lastInt = (byte)(s + 188 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 125: output[x] = lastInt = (byte)(s - 8 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 126: output[x] = lastInt = (byte)(s - 92 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 127: output[x] = lastInt = (byte)(s - 130 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 128: output[x] = lastInt = (byte)(s - 183 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 129: output[x] = lastInt = (byte)(s - 54 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 130: output[x] = lastInt = (byte)(s + 39 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 131: output[x] = lastInt = (byte)(s + 236 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 132: output[x] = lastInt = (byte)(s - 91 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 133: output[x] = lastInt = (byte)(s - 139 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 134: output[x] = lastInt = (byte)(s + 169 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 135: output[x] = lastInt = (byte)(s - 60 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 136: output[x] = lastInt = (byte)(s + 188 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 137: output[x] = lastInt = (byte)(s + 134 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 138: output[x] = lastInt = (byte)(s - 165 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 139: output[x] = lastInt = (byte)(s + 99 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 140: output[x] = lastInt = (byte)(s + 146 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 141: output[x] = lastInt = (byte)(s + 4 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 142: output[x] = lastInt = (byte)(s - 155 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 143: output[x] = lastInt = (byte)(s + 212 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 144: output[x] = lastInt = (byte)(s - 154 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 145: output[x] = lastInt = (byte)(s - 209 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 146: output[x] = lastInt = (byte)(s - 185 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 147: output[x] = lastInt = (byte)(s - 18 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 148: output[x] = lastInt = (byte)(s + 24 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 149: output[x] = lastInt = (byte)(s + 188 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 150: output[x] = lastInt = (byte)(s - 221 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 151: output[x] = lastInt = (byte)(s - 182 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 152: output[x] = lastInt = (byte)(s + 180 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 153: output[x] = lastInt = (byte)(s + 36 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 154: output[x] = lastInt = (byte)(s - 102 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 155: output[x] = lastInt = (byte)(s + 223 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            // Cases 156 and 157 differ only in the sign of 228. For the same s and
                            // neighbour, their results differ by 456 modulo 256, that is by 200.
                            case 156: output[x] = lastInt = (byte)(s - 228 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            // s=30 with a substituted neighbour of 2 gives 30+228-2=256, stored as
                            // 0.
                            case 157: output[x] = lastInt = (byte)(s + 228 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 158: output[x] = lastInt = (byte)(s - 131 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 159: output[x] = lastInt = (byte)(s + 97 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 160: output[x] = lastInt = (byte)(s - 42 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 161: output[x] = lastInt = (byte)(s - 159 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 162: output[x] = lastInt = (byte)(s + 175 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 163: output[x] = lastInt = (byte)(s + 252 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 164: output[x] = lastInt = (byte)(s + 32 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 165: output[x] = lastInt = (byte)(s + 237 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 166: output[x] = lastInt = (byte)(s + 31 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 167: output[x] = lastInt = (byte)(s + 130 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 168: output[x] = lastInt = (byte)(s - 208 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 169: output[x] = lastInt = (byte)(s - 5 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 170: output[x] = lastInt = (byte)(s - 118 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 171: output[x] = lastInt = (byte)(s + 217 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 172: output[x] = lastInt = (byte)(s - 29 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 173: output[x] = lastInt = (byte)(s + 140 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 174: output[x] = lastInt = (byte)(s - 243 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 175: output[x] = lastInt = (byte)(s - 212 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 176: output[x] = lastInt = (byte)(s - 191 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 177: output[x] = lastInt = (byte)(s - 20 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 178: output[x] = lastInt = (byte)(s - 181 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 179: output[x] = lastInt = (byte)(s + 115 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 180: output[x] = lastInt = (byte)(s + 14 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 181: output[x] = lastInt = (byte)(s - 194 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 182: output[x] = lastInt = (byte)(s + 132 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 183: output[x] = lastInt = (byte)(s + 146 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 184: output[x] = lastInt = (byte)(s - 161 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 185: output[x] = lastInt = (byte)(s + 73 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 186: output[x] = lastInt = (byte)(s + 147 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 187: output[x] = lastInt = (byte)(s + 92 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 188: output[x] = lastInt = (byte)(s - 47 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 189: output[x] = lastInt = (byte)(s + 52 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 190: output[x] = lastInt = (byte)(s + 229 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 191: output[x] = lastInt = (byte)(s + 245 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 192: output[x] = lastInt = (byte)(s - 196 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 193: output[x] = lastInt = (byte)(s + 82 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 194: output[x] = lastInt = (byte)(s - 132 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 195: output[x] = lastInt = (byte)(s + 103 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 196: output[x] = lastInt = (byte)(s + 27 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 197: output[x] = lastInt = (byte)(s - 174 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 198: output[x] = lastInt = (byte)(s - 137 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 199: output[x] = lastInt = (byte)(s + 11 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            // s=230 with a neighbour two back of 4 gives 256, stored as 0. The
                            // unsubstituted neighbour is added as read from the working array.
                            case 200: output[x] = lastInt = (byte)(s + 22 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 201: output[x] = lastInt = (byte)(s + 143 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 202: output[x] = lastInt = (byte)(s - 25 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 203: output[x] = lastInt = (byte)(s - 168 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 204: output[x] = lastInt = (byte)(s + 131 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 205: output[x] = lastInt = (byte)(s + 198 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 206: output[x] = lastInt = (byte)(s - 88 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 207: output[x] = lastInt = (byte)(s - 38 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 208: output[x] = lastInt = (byte)(s + 130 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 209: output[x] = lastInt = (byte)(s - 226 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 210: output[x] = lastInt = (byte)(s + 8 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 211: output[x] = lastInt = (byte)(s - 13 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 212: output[x] = lastInt = (byte)(s - 120 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 213: output[x] = lastInt = (byte)(s + 43 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 214: output[x] = lastInt = (byte)(s + 217 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 215: output[x] = lastInt = (byte)(s + 227 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 216: output[x] = lastInt = (byte)(s + 113 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 217: output[x] = lastInt = (byte)(s - 55 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 218: output[x] = lastInt = (byte)(s - 248 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 219: output[x] = lastInt = (byte)(s + 207 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 220: output[x] = lastInt = (byte)(s - 109 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 221: output[x] = lastInt = (byte)(s + 38 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 222: output[x] = lastInt = (byte)(s - 246 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 223: output[x] = lastInt = (byte)(s - 188 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 224: output[x] = lastInt = (byte)(s + 199 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 225: output[x] = lastInt = (byte)(s + 197 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 226: output[x] = lastInt = (byte)(s - 118 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 227: output[x] = lastInt = (byte)(s + 37 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 228: output[x] = lastInt = (byte)(s - 194 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 229: output[x] = lastInt = (byte)(s + 52 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 230: output[x] = lastInt = (byte)(s + 100 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 231: output[x] = lastInt = (byte)(s + 114 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 232: output[x] = lastInt = (byte)(s - 175 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            // -229 acts like +27 modulo 256. s=0 with a neighbour of 0 gives 27.
                            case 233: output[x] = lastInt = (byte)(s - 229 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 234: output[x] = lastInt = (byte)(s - 254 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 235: output[x] = lastInt = (byte)(s - 187 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 236: output[x] = lastInt = (byte)(s + 222 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 237: output[x] = lastInt = (byte)(s + 175 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 238: output[x] = lastInt = (byte)(s + 252 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 239: output[x] = lastInt = (byte)(s + 72 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 240: output[x] = lastInt = (byte)(s + 160 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 241: output[x] = lastInt = (byte)(s + 224 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 242: output[x] = lastInt = (byte)(s + 149 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 243: output[x] = lastInt = (byte)(s + 146 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 244: output[x] = lastInt = (byte)(s - 3 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 245: output[x] = lastInt = (byte)(s - 235 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 246: output[x] = lastInt = (byte)(s + 3 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 247: output[x] = lastInt = (byte)(s - 76 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 248: output[x] = lastInt = (byte)(s - 18 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 249: output[x] = lastInt = (byte)(s + 114 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 250: output[x] = lastInt = (byte)(s - 197 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 251: output[x] = lastInt = (byte)(s - 33 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 252: output[x] = lastInt = (byte)(s + 73 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 253: output[x] = lastInt = (byte)(s - 214 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 254: output[x] = lastInt = (byte)(s + 92 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            // Last of the 256 High cases, one for every selector value 0 to 255,
                            // so output[x] and lastInt are set on every iteration at this level.
                            case 255: output[x] = lastInt = (byte)(s - 99 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                        }
                        // Ends the High branch. The outer switch cannot fall through into the
                        // Medium label.
                        break;
                    case SecurityLevel.Medium:
                        thisInt = bytesToDecode[x];
                        // Applies one reSBox pass instead of two, and again writes it back so that
                        // neighbour reads at later positions see converted values.
                        s = (bytesToDecode[x] = ReSubstitute(thisInt));

                        // The selector here is a single sBox lookup of row entry plus lastInt,
                        // with lastInt added only once. For example, with entry 250 and lastInt 10
                        // the sum wraps to 4, and the case chosen is the value of sBox[4].
                        switch (Substitute((byte)(lookup[loopControl] + lastInt)))
                        {
                            // Same formula as High's case 0. For example, s=1 with a substituted
                            // neighbour of 42 gives 256, stored as 0.
                            case 0: output[x] = lastInt = (byte)(s + 213 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 1: output[x] = lastInt = (byte)(s + 133 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            // At x=1 the neighbour is the converted byte at position 0. s=56 with
                            // a neighbour of 0 gives 256, stored as 0.
                            case 2: output[x] = lastInt = (byte)(s + 200 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 3: output[x] = lastInt = (byte)(s - 91 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 4: output[x] = lastInt = (byte)(s - 45 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            // s=10 with a substituted neighbour of 100 gives 10+76-100=-14, stored
                            // as 242.
                            case 5: output[x] = lastInt = (byte)(s + 76 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 6: output[x] = lastInt = (byte)(s + 27 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 7: output[x] = lastInt = (byte)(s - 10 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 8: output[x] = lastInt = (byte)(s - 228 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 9: output[x] = lastInt = (byte)(s - 100 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 10: output[x] = lastInt = (byte)(s - 44 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 11: output[x] = lastInt = (byte)(s + 178 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 12: output[x] = lastInt = (byte)(s + 246 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 13: output[x] = lastInt = (byte)(s + 233 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 14: output[x] = lastInt = (byte)(s - 51 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 15: output[x] = lastInt = (byte)(s - 167 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 16: output[x] = lastInt = (byte)(s + 183 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 17: output[x] = lastInt = (byte)(s - 84 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            // Subtracts twice. s=200 with a neighbour two back of 50 gives -17,
                            // stored as 239.
                            case 18: output[x] = lastInt = (byte)(s - 167 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 19: output[x] = lastInt = (byte)(s - 227 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 20: output[x] = lastInt = (byte)(s - 206 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 21: output[x] = lastInt = (byte)(s + 83 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 22: output[x] = lastInt = (byte)(s + 61 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 23: output[x] = lastInt = (byte)(s - 106 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 24: output[x] = lastInt = (byte)(s + 196 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 25: output[x] = lastInt = (byte)(s + 144 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 26: output[x] = lastInt = (byte)(s - 64 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 27: output[x] = lastInt = (byte)(s + 82 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 28: output[x] = lastInt = (byte)(s + 122 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 29: output[x] = lastInt = (byte)(s + 100 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 30: output[x] = lastInt = (byte)(s - 254 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 31: output[x] = lastInt = (byte)(s - 112 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 32: output[x] = lastInt = (byte)(s - 36 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 33: output[x] = lastInt = (byte)(s + 147 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 34: output[x] = lastInt = (byte)(s - 48 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 35: output[x] = lastInt = (byte)(s + 72 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 36: output[x] = lastInt = (byte)(s + 6 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 37: output[x] = lastInt = (byte)(s - 135 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 38: output[x] = lastInt = (byte)(s - 107 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 39: output[x] = lastInt = (byte)(s + 9 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 40: output[x] = lastInt = (byte)(s + 245 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 41: output[x] = lastInt = (byte)(s + 234 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 42: output[x] = lastInt = (byte)(s + 151 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 43: output[x] = lastInt = (byte)(s + 210 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 44: output[x] = lastInt = (byte)(s - 30 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 45: output[x] = lastInt = (byte)(s - 144 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 46: output[x] = lastInt = (byte)(s - 115 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 47: output[x] = lastInt = (byte)(s - 87 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 48: output[x] = lastInt = (byte)(s - 32 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 49: output[x] = lastInt = (byte)(s + 97 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 50: output[x] = lastInt = (byte)(s + 146 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 51: output[x] = lastInt = (byte)(s - 56 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            // s=255 with a neighbour four back of 255 gives -125, stored as 131.
                            case 52: output[x] = lastInt = (byte)(s - 125 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 53: output[x] = lastInt = (byte)(s + 165 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 54: output[x] = lastInt = (byte)(s + 66 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 55: output[x] = lastInt = (byte)(s + 134 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 56: output[x] = lastInt = (byte)(s - 165 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 57: output[x] = lastInt = (byte)(s + 250 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 58: output[x] = lastInt = (byte)(s + 23 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 59: output[x] = lastInt = (byte)(s - 155 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 60: output[x] = lastInt = (byte)(s - 12 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 61: output[x] = lastInt = (byte)(s - 12 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 62: output[x] = lastInt = (byte)(s - 76 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 63: output[x] = lastInt = (byte)(s + 37 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 64: output[x] = lastInt = (byte)(s + 8 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 65: output[x] = lastInt = (byte)(s - 76 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 66: output[x] = lastInt = (byte)(s - 250 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 67: output[x] = lastInt = (byte)(s + 93 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 68: output[x] = lastInt = (byte)(s - 31 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 69: output[x] = lastInt = (byte)(s + 6 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 70: output[x] = lastInt = (byte)(s - 23 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 71: output[x] = lastInt = (byte)(s + 94 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 72: output[x] = lastInt = (byte)(s - 32 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 73: output[x] = lastInt = (byte)(s - 194 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 74: output[x] = lastInt = (byte)(s + 132 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 75: output[x] = lastInt = (byte)(s - 2 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 76: output[x] = lastInt = (byte)(s + 251 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 77: output[x] = lastInt = (byte)(s + 80 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 78: output[x] = lastInt = (byte)(s + 65 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 79: output[x] = lastInt = (byte)(s - 99 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 80: output[x] = lastInt = (byte)(s - 157 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 81: output[x] = lastInt = (byte)(s + 31 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 82: output[x] = lastInt = (byte)(s - 65 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 83: output[x] = lastInt = (byte)(s + 111 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 84: output[x] = lastInt = (byte)(s - 60 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 85: output[x] = lastInt = (byte)(s + 10 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 86: output[x] = lastInt = (byte)(s + 141 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 87: output[x] = lastInt = (byte)(s + 182 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 88: output[x] = lastInt = (byte)(s + 137 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 89: output[x] = lastInt = (byte)(s - 61 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            // s=105 with a neighbour of 0 gives 256, stored as 0. A neighbour of 1
                            // would give 255 instead.
                            case 90: output[x] = lastInt = (byte)(s + 151 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 91: output[x] = lastInt = (byte)(s + 16 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 92: output[x] = lastInt = (byte)(s - 1 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 93: output[x] = lastInt = (byte)(s - 126 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 94: output[x] = lastInt = (byte)(s - 108 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 95: output[x] = lastInt = (byte)(s - 243 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 96: output[x] = lastInt = (byte)(s - 81 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 97: output[x] = lastInt = (byte)(s - 117 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 98: output[x] = lastInt = (byte)(s + 171 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 99: output[x] = lastInt = (byte)(s - 228 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 100: output[x] = lastInt = (byte)(s + 39 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 101: output[x] = lastInt = (byte)(s + 239 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 102: output[x] = lastInt = (byte)(s + 249 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 103: output[x] = lastInt = (byte)(s + 247 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 104: output[x] = lastInt = (byte)(s - 163 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 105: output[x] = lastInt = (byte)(s + 143 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 106: output[x] = lastInt = (byte)(s - 182 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 107: output[x] = lastInt = (byte)(s + 16 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 108: output[x] = lastInt = (byte)(s - 144 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 109: output[x] = lastInt = (byte)(s - 62 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 110: output[x] = lastInt = (byte)(s + 102 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 111: output[x] = lastInt = (byte)(s + 10 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 112: output[x] = lastInt = (byte)(s - 158 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 113: output[x] = lastInt = (byte)(s + 26 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 114: output[x] = lastInt = (byte)(s + 218 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 115: output[x] = lastInt = (byte)(s + 175 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 116: output[x] = lastInt = (byte)(s - 160 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 117: output[x] = lastInt = (byte)(s - 127 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 118: output[x] = lastInt = (byte)(s + 44 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 119: output[x] = lastInt = (byte)(s + 247 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 120: output[x] = lastInt = (byte)(s - 177 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            // s=50 with a substituted neighbour of 6 gives 250. The neighbour
                            // passes through the Medium-shifted sBox, not baseSBox.
                            case 121: output[x] = lastInt = (byte)(s + 206 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 122: output[x] = lastInt = (byte)(s + 126 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 123: output[x] = lastInt = (byte)(s + 212 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 124: output[x] = lastInt = (byte)(s + 188 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 125: output[x] = lastInt = (byte)(s - 8 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 126: output[x] = lastInt = (byte)(s - 92 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 127: output[x] = lastInt = (byte)(s - 130 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 128: output[x] = lastInt = (byte)(s - 183 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 129: output[x] = lastInt = (byte)(s - 54 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 130: output[x] = lastInt = (byte)(s + 39 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 131: output[x] = lastInt = (byte)(s + 236 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 132: output[x] = lastInt = (byte)(s - 91 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 133: output[x] = lastInt = (byte)(s - 139 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 134: output[x] = lastInt = (byte)(s + 169 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 135: output[x] = lastInt = (byte)(s - 60 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 136: output[x] = lastInt = (byte)(s + 188 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 137: output[x] = lastInt = (byte)(s + 134 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 138: output[x] = lastInt = (byte)(s - 165 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 139: output[x] = lastInt = (byte)(s + 99 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 140: output[x] = lastInt = (byte)(s + 146 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 141: output[x] = lastInt = (byte)(s + 4 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 142: output[x] = lastInt = (byte)(s - 155 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 143: output[x] = lastInt = (byte)(s + 212 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 144: output[x] = lastInt = (byte)(s - 154 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 145: output[x] = lastInt = (byte)(s - 209 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 146: output[x] = lastInt = (byte)(s - 185 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 147: output[x] = lastInt = (byte)(s - 18 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 148: output[x] = lastInt = (byte)(s + 24 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 149: output[x] = lastInt = (byte)(s + 188 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 150: output[x] = lastInt = (byte)(s - 221 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 151: output[x] = lastInt = (byte)(s - 182 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 152: output[x] = lastInt = (byte)(s + 180 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 153: output[x] = lastInt = (byte)(s + 36 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 154: output[x] = lastInt = (byte)(s - 102 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 155: output[x] = lastInt = (byte)(s + 223 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 156: output[x] = lastInt = (byte)(s - 228 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 157: output[x] = lastInt = (byte)(s + 228 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 158: output[x] = lastInt = (byte)(s - 131 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 159: output[x] = lastInt = (byte)(s + 97 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            // s=30 with a neighbour of 5 gives -7, stored as 249.
                            case 160: output[x] = lastInt = (byte)(s - 42 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 161: output[x] = lastInt = (byte)(s - 159 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 162: output[x] = lastInt = (byte)(s + 175 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 163: output[x] = lastInt = (byte)(s + 252 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 164: output[x] = lastInt = (byte)(s + 32 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 165: output[x] = lastInt = (byte)(s + 237 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 166: output[x] = lastInt = (byte)(s + 31 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 167: output[x] = lastInt = (byte)(s + 130 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 168: output[x] = lastInt = (byte)(s - 208 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 169: output[x] = lastInt = (byte)(s - 5 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 170: output[x] = lastInt = (byte)(s - 118 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 171: output[x] = lastInt = (byte)(s + 217 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 172: output[x] = lastInt = (byte)(s - 29 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 173: output[x] = lastInt = (byte)(s + 140 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 174: output[x] = lastInt = (byte)(s - 243 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 175: output[x] = lastInt = (byte)(s - 212 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 176: output[x] = lastInt = (byte)(s - 191 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 177: output[x] = lastInt = (byte)(s - 20 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 178: output[x] = lastInt = (byte)(s - 181 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 179: output[x] = lastInt = (byte)(s + 115 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 180: output[x] = lastInt = (byte)(s + 14 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 181: output[x] = lastInt = (byte)(s - 194 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 182: output[x] = lastInt = (byte)(s + 132 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 183: output[x] = lastInt = (byte)(s + 146 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 184: output[x] = lastInt = (byte)(s - 161 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 185: output[x] = lastInt = (byte)(s + 73 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 186: output[x] = lastInt = (byte)(s + 147 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 187: output[x] = lastInt = (byte)(s + 92 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 188: output[x] = lastInt = (byte)(s - 47 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 189: output[x] = lastInt = (byte)(s + 52 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 190: output[x] = lastInt = (byte)(s + 229 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 191: output[x] = lastInt = (byte)(s + 245 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 192: output[x] = lastInt = (byte)(s - 196 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 193: output[x] = lastInt = (byte)(s + 82 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 194: output[x] = lastInt = (byte)(s - 132 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 195: output[x] = lastInt = (byte)(s + 103 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 196: output[x] = lastInt = (byte)(s + 27 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 197: output[x] = lastInt = (byte)(s - 174 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 198: output[x] = lastInt = (byte)(s - 137 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 199: output[x] = lastInt = (byte)(s + 11 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            // s=230 with a neighbour two back of 4 gives 256, stored as 0.
                            case 200: output[x] = lastInt = (byte)(s + 22 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 201: output[x] = lastInt = (byte)(s + 143 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 202: output[x] = lastInt = (byte)(s - 25 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 203: output[x] = lastInt = (byte)(s - 168 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 204: output[x] = lastInt = (byte)(s + 131 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 205: output[x] = lastInt = (byte)(s + 198 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 206: output[x] = lastInt = (byte)(s - 88 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 207: output[x] = lastInt = (byte)(s - 38 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 208: output[x] = lastInt = (byte)(s + 130 + TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 209: output[x] = lastInt = (byte)(s - 226 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 210: output[x] = lastInt = (byte)(s + 8 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 211: output[x] = lastInt = (byte)(s - 13 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 212: output[x] = lastInt = (byte)(s - 120 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 213: output[x] = lastInt = (byte)(s + 43 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 214: output[x] = lastInt = (byte)(s + 217 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 215: output[x] = lastInt = (byte)(s + 227 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 216: output[x] = lastInt = (byte)(s + 113 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 217: output[x] = lastInt = (byte)(s - 55 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 218: output[x] = lastInt = (byte)(s - 248 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 219: output[x] = lastInt = (byte)(s + 207 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 220: output[x] = lastInt = (byte)(s - 109 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 221: output[x] = lastInt = (byte)(s + 38 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 222: output[x] = lastInt = (byte)(s - 246 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 223: output[x] = lastInt = (byte)(s - 188 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 224: output[x] = lastInt = (byte)(s + 199 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 225: output[x] = lastInt = (byte)(s + 197 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 226: output[x] = lastInt = (byte)(s - 118 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 227: output[x] = lastInt = (byte)(s + 37 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 228: output[x] = lastInt = (byte)(s - 194 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 229: output[x] = lastInt = (byte)(s + 52 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 230: output[x] = lastInt = (byte)(s + 100 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 231: output[x] = lastInt = (byte)(s + 114 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 232: output[x] = lastInt = (byte)(s - 175 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            // -229 is +27 modulo 256, so s=0 with a neighbour of 0 yields 27.
                            case 233: output[x] = lastInt = (byte)(s - 229 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 234: output[x] = lastInt = (byte)(s - 254 + Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 235: output[x] = lastInt = (byte)(s - 187 - Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 236: output[x] = lastInt = (byte)(s + 222 + TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 237: output[x] = lastInt = (byte)(s + 175 + TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 238: output[x] = lastInt = (byte)(s + 252 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 239: output[x] = lastInt = (byte)(s + 72 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 240: output[x] = lastInt = (byte)(s + 160 - TryGetByte(x, x - 2, bytesToDecode)); break;
                            case 241: output[x] = lastInt = (byte)(s + 224 - TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 242: output[x] = lastInt = (byte)(s + 149 - TryGetByte(x, x - 3, bytesToDecode)); break;
                            case 243: output[x] = lastInt = (byte)(s + 146 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 244: output[x] = lastInt = (byte)(s - 3 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 245: output[x] = lastInt = (byte)(s - 235 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 246: output[x] = lastInt = (byte)(s + 3 - TryGetByte(x, x - 4, bytesToDecode)); break;
                            case 247: output[x] = lastInt = (byte)(s - 76 + Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 248: output[x] = lastInt = (byte)(s - 18 + Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            case 249: output[x] = lastInt = (byte)(s + 114 - Substitute(TryGetByte(x, x - 3, bytesToDecode))); break;
                            case 250: output[x] = lastInt = (byte)(s - 197 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 251: output[x] = lastInt = (byte)(s - 33 + TryGetByte(x, x - 1, bytesToDecode)); break;
                            case 252: output[x] = lastInt = (byte)(s + 73 + Substitute(TryGetByte(x, x - 2, bytesToDecode))); break;
                            case 253: output[x] = lastInt = (byte)(s - 214 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                            case 254: output[x] = lastInt = (byte)(s + 92 - Substitute(TryGetByte(x, x - 4, bytesToDecode))); break;
                            // Last Medium case. As with High, cases run 0 through 255, so every
                            // selector produced by Substitute has a branch.
                            case 255: output[x] = lastInt = (byte)(s - 99 - Substitute(TryGetByte(x, x - 1, bytesToDecode))); break;
                        }
                        // Ends the Medium branch of the per-byte switch.
                        break;
                    case SecurityLevel.Low:
                        thisInt = bytesToDecode[x];
                        // Low applies one reSBox pass but does not store s back, because its cases
                        // use no neighbour byte. The working array keeps the swapped input.
                        s = ReSubstitute(thisInt);

                        // The selector is the row entry plus lastInt cut to a byte, with no sBox
                        // step. For example, entry 3 with lastInt 254 gives 257, which selects
                        // case 1.
                        switch ((byte)(lookup[loopControl] + lastInt))
                        {
                            // Each Low case adds a single constant. s=100 gives 295, stored as 39,
                            // and that value becomes lastInt for the next selector sum.
                            case 0: output[x] = lastInt = (byte)(s + 195); break;
                            // Cases 1, 21, 52 and 98 all add 193, so different selector values can
                            // give the same output for the same s.
                            case 1: output[x] = lastInt = (byte)(s + 193); break;
                            // -147 is +109 modulo 256. s=10 gives -137, stored as 119.
                            case 2: output[x] = lastInt = (byte)(s - 147); break;
                            case 3: output[x] = lastInt = (byte)(s + 152); break;
                            // s=200 gives 23. Only values of s below 177 wrap around here.
                            case 4: output[x] = lastInt = (byte)(s - 177); break;
                            case 5: output[x] = lastInt = (byte)(s + 89); break;
                            case 6: output[x] = lastInt = (byte)(s + 108); break;
                            case 7: output[x] = lastInt = (byte)(s - 155); break;
                            // -229 acts like +27, so s=229 gives 0.
                            case 8: output[x] = lastInt = (byte)(s - 229); break;
                            case 9: output[x] = lastInt = (byte)(s - 162); break;
                            case 10: output[x] = lastInt = (byte)(s + 31); break;
                            case 11: output[x] = lastInt = (byte)(s - 96); break;
                            case 12: output[x] = lastInt = (byte)(s - 191); break;
                            case 13: output[x] = lastInt = (byte)(s - 145); break;
                            case 14: output[x] = lastInt = (byte)(s - 223); break;
                            // s=240 gives 268, stored as 12.
                            case 15: output[x] = lastInt = (byte)(s + 28); break;
                            case 16: output[x] = lastInt = (byte)(s + 62); break;
                            case 17: output[x] = lastInt = (byte)(s + 213); break;
                            case 18: output[x] = lastInt = (byte)(s + 80); break;
                            case 19: output[x] = lastInt = (byte)(s - 69); break;
                            case 20: output[x] = lastInt = (byte)(s - 157); break;
                            case 21: output[x] = lastInt = (byte)(s + 193); break;
                            case 22: output[x] = lastInt = (byte)(s + 72); break;
                            case 23: output[x] = lastInt = (byte)(s - 197); break;
                            case 24: output[x] = lastInt = (byte)(s - 104); break;
                            case 25: output[x] = lastInt = (byte)(s - 17); break;
                            case 26: output[x] = lastInt = (byte)(s - 31); break;
                            case 27: output[x] = lastInt = (byte)(s - 149); break;
                            case 28: output[x] = lastInt = (byte)(s - 192); break;
                            case 29: output[x] = lastInt = (byte)(s + 135); break;
                            case 30: output[x] = lastInt = (byte)(s - 74); break;
                            case 31: output[x] = lastInt = (byte)(s + 127); break;
                            case 32: output[x] = lastInt = (byte)(s + 172); break;
                            case 33: output[x] = lastInt = (byte)(s + 210); break;
                            case 34: output[x] = lastInt = (byte)(s + 129); break;
                            case 35: output[x] = lastInt = (byte)(s - 51); break;
                            case 36: output[x] = lastInt = (byte)(s + 95); break;
                            case 37: output[x] = lastInt = (byte)(s + 76); break;
                            case 38: output[x] = lastInt = (byte)(s + 123); break;
                            case 39: output[x] = lastInt = (byte)(s + 126); break;
                            case 40: output[x] = lastInt = (byte)(s - 193); break;
                            case 41: output[x] = lastInt = (byte)(s - 84); break;
                            case 42: output[x] = lastInt = (byte)(s + 159); break;
                            case 43: output[x] = lastInt = (byte)(s + 236); break;
                            case 44: output[x] = lastInt = (byte)(s + 183); break;
                            // Same +152 as case 3, so selectors 3 and 45 agree for any s.
                            case 45: output[x] = lastInt = (byte)(s + 152); break;
                            case 46: output[x] = lastInt = (byte)(s + 198); break;
                            case 47: output[x] = lastInt = (byte)(s - 61); break;
                            case 48: output[x] = lastInt = (byte)(s - 98); break;
                            case 49: output[x] = lastInt = (byte)(s - 110); break;
                            case 50: output[x] = lastInt = (byte)(s - 142); break;
                            case 51: output[x] = lastInt = (byte)(s + 92); break;
                            case 52: output[x] = lastInt = (byte)(s + 193); break;
                            case 53: output[x] = lastInt = (byte)(s + 108); break;
                            case 54: output[x] = lastInt = (byte)(s + 177); break;
                            // s=250 gives 260, stored as 4.
                            case 55: output[x] = lastInt = (byte)(s + 10); break;
                            case 56: output[x] = lastInt = (byte)(s + 124); break;
                            case 57: output[x] = lastInt = (byte)(s - 75); break;
                            case 58: output[x] = lastInt = (byte)(s - 134); break;
                            case 59: output[x] = lastInt = (byte)(s + 97); break;
                            case 60: output[x] = lastInt = (byte)(s - 97); break;
                            case 61: output[x] = lastInt = (byte)(s + 102); break;
                            case 62: output[x] = lastInt = (byte)(s - 170); break;
                            case 63: output[x] = lastInt = (byte)(s + 208); break;
                            case 64: output[x] = lastInt = (byte)(s - 221); break;
                            case 65: output[x] = lastInt = (byte)(s - 219); break;
                            case 66: output[x] = lastInt = (byte)(s - 216); break;
                            case 67: output[x] = lastInt = (byte)(s + 208); break;
                            case 68: output[x] = lastInt = (byte)(s + 87); break;
                            case 69: output[x] = lastInt = (byte)(s + 41); break;
                            case 70: output[x] = lastInt = (byte)(s - 228); break;
                            case 71: output[x] = lastInt = (byte)(s + 143); break;
                            case 72: output[x] = lastInt = (byte)(s + 68); break;
                            case 73: output[x] = lastInt = (byte)(s - 217); break;
                            case 74: output[x] = lastInt = (byte)(s - 236); break;
                            case 75: output[x] = lastInt = (byte)(s - 59); break;
                            case 76: output[x] = lastInt = (byte)(s + 95); break;
                            case 77: output[x] = lastInt = (byte)(s - 152); break;
                            case 78: output[x] = lastInt = (byte)(s + 63); break;
                            case 79: output[x] = lastInt = (byte)(s - 123); break;
                            case 80: output[x] = lastInt = (byte)(s + 169); break;
                            case 81: output[x] = lastInt = (byte)(s + 38); break;
                            case 82: output[x] = lastInt = (byte)(s + 124); break;
                            case 83: output[x] = lastInt = (byte)(s - 162); break;
                            case 84: output[x] = lastInt = (byte)(s + 89); break;
                            case 85: output[x] = lastInt = (byte)(s + 62); break;
                            case 86: output[x] = lastInt = (byte)(s + 107); break;
                            case 87: output[x] = lastInt = (byte)(s + 119); break;
                            // Adds 2, the same as case 200. s=255 gives 257, stored as 1.
                            case 88: output[x] = lastInt = (byte)(s + 2); break;
                            case 89: output[x] = lastInt = (byte)(s - 237); break;
                            case 90: output[x] = lastInt = (byte)(s + 4); break;
                            case 91: output[x] = lastInt = (byte)(s + 58); break;
                            case 92: output[x] = lastInt = (byte)(s + 78); break;
                            case 93: output[x] = lastInt = (byte)(s - 91); break;
                            case 94: output[x] = lastInt = (byte)(s - 235); break;
                            case 95: output[x] = lastInt = (byte)(s + 219); break;
                            case 96: output[x] = lastInt = (byte)(s + 180); break;
                            case 97: output[x] = lastInt = (byte)(s - 123); break;
                            case 98: output[x] = lastInt = (byte)(s + 193); break;
                            case 99: output[x] = lastInt = (byte)(s - 228); break;
                            case 100: output[x] = lastInt = (byte)(s - 123); break;
                            case 101: output[x] = lastInt = (byte)(s - 68); break;
                            case 102: output[x] = lastInt = (byte)(s - 104); break;
                            case 103: output[x] = lastInt = (byte)(s + 96); break;
                            case 104: output[x] = lastInt = (byte)(s + 155); break;
                            // +250 is -6 modulo 256. s=3 gives 253.
                            case 105: output[x] = lastInt = (byte)(s + 250); break;
                            case 106: output[x] = lastInt = (byte)(s - 60); break;
                            case 107: output[x] = lastInt = (byte)(s + 222); break;
                            case 108: output[x] = lastInt = (byte)(s - 11); break;
                            case 109: output[x] = lastInt = (byte)(s + 216); break;
                            case 110: output[x] = lastInt = (byte)(s - 243); break;
                            case 111: output[x] = lastInt = (byte)(s - 12); break;
                            case 112: output[x] = lastInt = (byte)(s + 85); break;
                            case 113: output[x] = lastInt = (byte)(s + 162); break;
                            case 114: output[x] = lastInt = (byte)(s - 193); break;
                            case 115: output[x] = lastInt = (byte)(s - 183); break;
                            case 116: output[x] = lastInt = (byte)(s - 34); break;
                            case 117: output[x] = lastInt = (byte)(s + 17); break;
                            case 118: output[x] = lastInt = (byte)(s + 238); break;
                            case 119: output[x] = lastInt = (byte)(s + 205); break;
                            case 120: output[x] = lastInt = (byte)(s + 173); break;
                            case 121: output[x] = lastInt = (byte)(s - 42); break;
                            case 122: output[x] = lastInt = (byte)(s - 216); break;
                            case 123: output[x] = lastInt = (byte)(s - 241); break;
                            case 124: output[x] = lastInt = (byte)(s + 103); break;
                            case 125: output[x] = lastInt = (byte)(s - 148); break;
                            case 126: output[x] = lastInt = (byte)(s + 144); break;
                            // s=1 gives -1, stored as 255.
                            case 127: output[x] = lastInt = (byte)(s - 2); break;
                            case 128: output[x] = lastInt = (byte)(s - 212); break;
                            case 129: output[x] = lastInt = (byte)(s + 102); break;
                            case 130: output[x] = lastInt = (byte)(s + 66); break;
                            case 131: output[x] = lastInt = (byte)(s - 97); break;
                            case 132: output[x] = lastInt = (byte)(s + 103); break;
                            case 133: output[x] = lastInt = (byte)(s + 22); break;
                            case 134: output[x] = lastInt = (byte)(s - 221); break;
                            case 135: output[x] = lastInt = (byte)(s - 135); break;
                            case 136: output[x] = lastInt = (byte)(s + 34); break;
                            case 137: output[x] = lastInt = (byte)(s - 191); break;
                            case 138: output[x] = lastInt = (byte)(s + 178); break;
                            case 139: output[x] = lastInt = (byte)(s - 172); break;
                            case 140: output[x] = lastInt = (byte)(s - 31); break;
                            case 141: output[x] = lastInt = (byte)(s - 190); break;
                            case 142: output[x] = lastInt = (byte)(s - 67); break;
                            case 143: output[x] = lastInt = (byte)(s - 8); break;
                            case 144: output[x] = lastInt = (byte)(s + 245); break;
                            case 145: output[x] = lastInt = (byte)(s + 78); break;
                            case 146: output[x] = lastInt = (byte)(s + 24); break;
                            case 147: output[x] = lastInt = (byte)(s + 39); break;
                            case 148: output[x] = lastInt = (byte)(s + 215); break;
                            case 149: output[x] = lastInt = (byte)(s + 100); break;
                            case 150: output[x] = lastInt = (byte)(s - 140); break;
                            case 151: output[x] = lastInt = (byte)(s - 231); break;
                            case 152: output[x] = lastInt = (byte)(s + 124); break;
                            case 153: output[x] = lastInt = (byte)(s + 173); break;
                            case 154: output[x] = lastInt = (byte)(s + 183); break;
                            case 155: output[x] = lastInt = (byte)(s - 236); break;
                            case 156: output[x] = lastInt = (byte)(s - 17); break;
                            case 157: output[x] = lastInt = (byte)(s + 55); break;
                            case 158: output[x] = lastInt = (byte)(s - 124); break;
                            case 159: output[x] = lastInt = (byte)(s - 127); break;
                            case 160: output[x] = lastInt = (byte)(s + 89); break;
                            case 161: output[x] = lastInt = (byte)(s + 79); break;
                            case 162: output[x] = lastInt = (byte)(s + 108); break;
                            case 163: output[x] = lastInt = (byte)(s - 116); break;
                            case 164: output[x] = lastInt = (byte)(s + 71); break;
                            case 165: output[x] = lastInt = (byte)(s + 226); break;
                            case 166: output[x] = lastInt = (byte)(s + 220); break;
                            case 167: output[x] = lastInt = (byte)(s + 38); break;
                            case 168: output[x] = lastInt = (byte)(s + 245); break;
                            case 169: output[x] = lastInt = (byte)(s + 64); break;
                            case 170: output[x] = lastInt = (byte)(s - 57); break;
                            case 171: output[x] = lastInt = (byte)(s - 243); break;
                            case 172: output[x] = lastInt = (byte)(s - 133); break;
                            case 173: output[x] = lastInt = (byte)(s + 30); break;
                            case 174: output[x] = lastInt = (byte)(s - 63); break;
                            case 175: output[x] = lastInt = (byte)(s + 246); break;
                            case 176: output[x] = lastInt = (byte)(s - 231); break;
                            // Same +30 as case 173. s=226 gives 256, stored as 0.
                            case 177: output[x] = lastInt = (byte)(s + 30); break;
                            case 178: output[x] = lastInt = (byte)(s + 93); break;
                            case 179: output[x] = lastInt = (byte)(s + 63); break;
                            case 180: output[x] = lastInt = (byte)(s + 147); break;
                            case 181: output[x] = lastInt = (byte)(s + 218); break;
                            case 182: output[x] = lastInt = (byte)(s - 101); break;
                            case 183: output[x] = lastInt = (byte)(s - 184); break;
                            case 184: output[x] = lastInt = (byte)(s - 140); break;
                            case 185: output[x] = lastInt = (byte)(s + 110); break;
                            case 186: output[x] = lastInt = (byte)(s + 100); break;
                            case 187: output[x] = lastInt = (byte)(s + 70); break;
                            case 188: output[x] = lastInt = (byte)(s - 120); break;
                            case 189: output[x] = lastInt = (byte)(s - 229); break;
                            case 190: output[x] = lastInt = (byte)(s + 56); break;
                            case 191: output[x] = lastInt = (byte)(s - 108); break;
                            case 192: output[x] = lastInt = (byte)(s - 85); break;
                            case 193: output[x] = lastInt = (byte)(s - 99); break;
                            case 194: output[x] = lastInt = (byte)(s + 22); break;
                            case 195: output[x] = lastInt = (byte)(s + 21); break;
                            case 196: output[x] = lastInt = (byte)(s + 211); break;
                            case 197: output[x] = lastInt = (byte)(s + 169); break;
                            case 198: output[x] = lastInt = (byte)(s - 12); break;
                            case 199: output[x] = lastInt = (byte)(s - 72); break;
                            // Same +2 as case 88, so selectors 88 and 200 give equal outputs for
                            // equal s.
                            case 200: output[x] = lastInt = (byte)(s + 2); break;
                            case 201: output[x] = lastInt = (byte)(s + 217); break;
                            case 202: output[x] = lastInt = (byte)(s - 83); break;
                            case 203: output[x] = lastInt = (byte)(s - 206); break;
                            case 204: output[x] = lastInt = (byte)(s - 157); break;
                            case 205: output[x] = lastInt = (byte)(s - 168); break;
                            case 206: output[x] = lastInt = (byte)(s - 151); break;
                            case 207: output[x] = lastInt = (byte)(s - 236); break;
                            case 208: output[x] = lastInt = (byte)(s + 148); break;
                            case 209: output[x] = lastInt = (byte)(s - 21); break;
                            case 210: output[x] = lastInt = (byte)(s - 61); break;
                            case 211: output[x] = lastInt = (byte)(s - 197); break;
                            case 212: output[x] = lastInt = (byte)(s - 175); break;
                            case 213: output[x] = lastInt = (byte)(s + 150); break;
                            case 214: output[x] = lastInt = (byte)(s + 154); break;
                            case 215: output[x] = lastInt = (byte)(s - 101); break;
                            case 216: output[x] = lastInt = (byte)(s + 89); break;
                            case 217: output[x] = lastInt = (byte)(s - 175); break;
                            case 218: output[x] = lastInt = (byte)(s - 53); break;
                            case 219: output[x] = lastInt = (byte)(s - 50); break;
                            case 220: output[x] = lastInt = (byte)(s - 225); break;
                            case 221: output[x] = lastInt = (byte)(s + 90); break;
                            case 222: output[x] = lastInt = (byte)(s + 94); break;
                            case 223: output[x] = lastInt = (byte)(s + 226); break;
                            case 224: output[x] = lastInt = (byte)(s + 46); break;
                            case 225: output[x] = lastInt = (byte)(s - 162); break;
                            case 226: output[x] = lastInt = (byte)(s - 113); break;
                            case 227: output[x] = lastInt = (byte)(s + 166); break;
                            case 228: output[x] = lastInt = (byte)(s + 125); break;
                            case 229: output[x] = lastInt = (byte)(s + 203); break;
                            case 230: output[x] = lastInt = (byte)(s - 245); break;
                            case 231: output[x] = lastInt = (byte)(s - 9); break;
                            case 232: output[x] = lastInt = (byte)(s - 70); break;
                            case 233: output[x] = lastInt = (byte)(s - 97); break;
                            case 234: output[x] = lastInt = (byte)(s - 222); break;
                            case 235: output[x] = lastInt = (byte)(s - 78); break;
                            case 236: output[x] = lastInt = (byte)(s + 34); break;
                            case 237: output[x] = lastInt = (byte)(s + 211); break;
                            case 238: output[x] = lastInt = (byte)(s + 102); break;
                            case 239: output[x] = lastInt = (byte)(s + 39); break;
                            // s=237 gives 256, stored as 0.
                            case 240: output[x] = lastInt = (byte)(s + 19); break;
                            case 241: output[x] = lastInt = (byte)(s + 27); break;
                            case 242: output[x] = lastInt = (byte)(s - 107); break;
                            case 243: output[x] = lastInt = (byte)(s - 127); break;
                            case 244: output[x] = lastInt = (byte)(s + 90); break;
                            case 245: output[x] = lastInt = (byte)(s - 119); break;
                            case 246: output[x] = lastInt = (byte)(s - 37); break;
                            case 247: output[x] = lastInt = (byte)(s + 212); break;
                            case 248: output[x] = lastInt = (byte)(s - 181); break;
                            case 249: output[x] = lastInt = (byte)(s - 36); break;
                            case 250: output[x] = lastInt = (byte)(s + 248); break;
                            case 251: output[x] = lastInt = (byte)(s + 103); break;
                            case 252: output[x] = lastInt = (byte)(s - 214); break;
                            case 253: output[x] = lastInt = (byte)(s + 149); break;
                            case 254: output[x] = lastInt = (byte)(s + 191); break;
                            // Last Low case. s=36 gives 256, stored as 0, and 0 then becomes
                            // lastInt for the next position's sum.
                            case 255: output[x] = lastInt = (byte)(s + 220); break;
                        }
                        // Ends the Low branch. Any other level would have thrown at the row read
                        // before reaching this loop.
                        break;
                }
            }

            // Returns the separately built array. The working copy holding swapped and converted
            // bytes is discarded, and the caller's original array keeps its contents.
            return output;
        }


        /// <summary>
        /// This method tries to return a byte if a specified index is within the array,
        /// and if not, it returns either the first or last value in the array. Not the
        /// most efficient method of computing this value, but it's somewhat required
        /// inside of the objectives here.
        /// </summary>
        private byte TryGetByte(int currentIndex, int index, byte[] array)
        {
            // Index 0 and every negative index take this branch. x-1 at x=1 and x-4 at x=3
            // therefore both yield array[0], while any call made with currentIndex 0 yields 0.
            if (index <= 0)
            {
                // For example, currentIndex 0 with index -4 gives 0, and currentIndex 2 with index
                // -2 gives array[0].
                return currentIndex == 0 ? (byte)0x00 : array[0];
            }
            else
            {
                // Indices from Length upward fall back to the last element. For example, index 9
                // on a 5-byte array returns array[4].
                return index < array.Length ? array[index] : array[array.Length - 1];
            }
        }


        /// <summary>
        /// Forward lookup in the sBox built by the current Encode call. Every byte value is a valid
        /// index because the table has 256 entries. Before any Encode call sBox is null, and this
        /// lookup throws.
        /// </summary>
        private byte Substitute(byte byteToSubstitute) { return this.sBox[byteToSubstitute]; }


        /// <summary>
        /// Reverse lookup in reSBox. ReSubstitute(Substitute(b)) returns b whenever sBox holds each
        /// value once.
        /// </summary>
        private byte ReSubstitute(byte byteToSubstitute) { return this.reSBox[byteToSubstitute]; }

        #endregion
    }
}
