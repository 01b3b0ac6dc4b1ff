/*
 * Scrambles a byte array into a new array of the same length, using a key stream and one of three
 * strengths chosen by SecurityLevel. SetKeyCode must run first. It stores the KeyCode and builds
 * two 256-entry tables, cBox and sBox, from its first key bytes. Encode then keeps drawing from
 * that same KeyCode. For each position, Encode picks one of 256 cases with a key byte, chained to
 * the previous input byte at Medium and High, and mixes in earlier input bytes through TryGetByte.
 * For inputs longer than ten bytes, High and Medium then swap bytes with nearby positions chosen
 * by ChangeCode.
 */
namespace QUARAREN.Security
{
    /// <summary>
    /// 체인 기반 보안 엔코더
    /// </summary>
    public class ChainEncoder : SecurityEncoder
    {
        #region Fields

        /// <summary>
        /// 키 코드
        /// </summary>
        private KeyCode keyCode;

        /// <summary>
        /// 코드 박스
        /// </summary>
        private byte[] cBox;

        /// <summary>
        /// 보안 박스
        /// </summary>
        private byte[] sBox;

        /// <summary>
        /// 보안 박스 초기값
        /// </summary>
        private readonly byte[] baseSBox = new byte[]
	    {
		    0x49, 0x01, 0x43, 0x6E, 0xB1, 0x63, 0x91, 0x0E, 0xB2, 0x99, 0xF6, 0x29, 0xA2, 0x1F, 0x9C, 0x51,
		    0x3C, 0x82, 0x48, 0xD6, 0x4C, 0x35, 0x33, 0xFC, 0x27, 0xD2, 0xAD, 0x6A, 0x60, 0xD4, 0x59, 0xCC,
		    0xE9, 0x2E, 0xA5, 0xBF, 0xFB, 0xDB, 0x71, 0xCE, 0x6F, 0xFE, 0x89, 0x90, 0x54, 0x81, 0x1B, 0x0C,
		    0xE7, 0x62, 0x9E, 0xCB, 0x0F, 0xE4, 0xA3, 0xC4, 0x5D, 0x3F, 0x73, 0x79, 0xDC, 0x56, 0x11, 0x3A,
		    0x08, 0xDD, 0x37, 0xA9, 0x6B, 0x7E, 0x2B, 0x4F, 0xED, 0x88, 0x4B, 0x31, 0xD9, 0xB0, 0x52, 0xE0,
		    0x1D, 0xEC, 0x8E, 0x07, 0xB6, 0x87, 0x95, 0x94, 0x66, 0x05, 0x2F, 0x12, 0xB9, 0xFD, 0xD7, 0xA6,
		    0xF3, 0x41, 0xA0, 0x2C, 0x0D, 0x30, 0x10, 0xBD, 0x38, 0xCA, 0x23, 0x9D, 0x65, 0x80, 0xB5, 0x44,
		    0x4A, 0x83, 0x22, 0x70, 0x20, 0x46, 0x5F, 0x9B, 0x67, 0xF7, 0xB8, 0x97, 0xA8, 0xCD, 0x53, 0x3D,
		    0x5B, 0xE2, 0xEB, 0x06, 0x9F, 0x9A, 0x76, 0xD8, 0xFF, 0xBC, 0xB4, 0x84, 0xB3, 0xA1, 0x5A, 0xDA,
		    0x92, 0xC0, 0xF1, 0x45, 0x0B, 0x57, 0x32, 0xF5, 0x36, 0x74, 0x47, 0xAB, 0x7C, 0x40, 0x7B, 0xAE,
		    0xC5, 0xDE, 0x8F, 0x14, 0x5E, 0xC6, 0xF2, 0xAF, 0xE6, 0x15, 0x6C, 0xC8, 0x1C, 0xF4, 0xEE, 0xE1,
		    0x00, 0x28, 0x7A, 0x96, 0x26, 0xC3, 0x69, 0x8C, 0x09, 0x6D, 0xD1, 0x7F, 0x93, 0x13, 0x19, 0x17,
		    0xD5, 0x8D, 0xE5, 0x78, 0x21, 0xEA, 0x58, 0xC2, 0xF9, 0xB7, 0x03, 0x34, 0x42, 0xBB, 0xE3, 0xCF,
		    0x2A, 0x3E, 0x39, 0x98, 0x77, 0x55, 0xD3, 0x1A, 0x3B, 0xAA, 0xFA, 0xBE, 0x24, 0xA7, 0x18, 0x2D,
		    0xD0, 0xBA, 0x72, 0x4E, 0x50, 0xF0, 0xC7, 0x5C, 0x02, 0x16, 0x7D, 0xAC, 0x0A, 0x8B, 0xEF, 0x1E,
		    0x64, 0xC1, 0x61, 0xE8, 0x85, 0xA4, 0x68, 0x25, 0x8A, 0x86, 0xDF, 0x04, 0x75, 0xF8, 0x4D, 0xC9
	    };

        #endregion

        #region Constructors

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="passwordKey">패스워드</param>
        /// <param name="additionalKey">추가 키</param>
        public ChainEncoder(byte[] passwordKey, byte[] additionalKey, SecurityLevel securityLevel) : base(securityLevel)
        {
            // The base constructor runs before this body, so SecurityLevel is already set when
            // SetKeyCode reads it to decide how many S box passes to apply. Both key arrays go
            // straight into a new KeyCode, and the encoder keeps no other copy of them.
            SetKeyCode(new KeyCode(passwordKey, additionalKey));
        }

        #endregion

        /// <summary>
        /// 키 코드 설정
        /// </summary>
        /// <param name="keyCode">키 코드</param>
        public void SetKeyCode(KeyCode keyCode)
        {
            // Stored in the field because Encode draws all of its key bytes from this same object.
            // Encode therefore starts wherever the draws made below leave it. Calling SetKeyCode
            // again replaces the key source and rebuilds both tables from the KeyCode passed in.
            this.keyCode = keyCode;

            // C 박스
            byte value = keyCode.GetNextByte();
            // cBox[i] is i plus one key byte v, modulo 256, so a lookup cBox[x] just adds v to x
            // with wraparound. With v = 0x10, cBox[0xF5] is 0x05, and two nested lookups add 2v,
            // so cBox[cBox[0xF5]] is 0x15. Every index from 0 to 255 is filled, so any byte-valued
            // index Encode uses stays in range.
            this.cBox = new byte[0x100];
            // The counter is an int rather than a byte because a byte counter would wrap from 255
            // back to 0 and never reach 0x100, so the loop would never end.
            for (int i = 0; i < 0x100; i++)
                this.cBox[i] = (byte)(i + value);

            // S 박스 초기화
            this.sBox = (byte[])this.baseSBox.Clone();

            // S 박스 : 기초
            value = keyCode.GetNextByte();
            // Every S box entry is shifted by the same key byte and wraps at 256, so an entry of
            // 0xF0 with value 0x20 becomes 0x10. The clone taken just before copies baseSBox, so
            // baseSBox itself is never changed and each SetKeyCode call starts from the same
            // initial table.
            for (int i = 0; i < 0x100; i++)
                this.sBox[i] += value;

            // Any level other than Low takes two more shifts, and High takes two more inside.
            // SetKeyCode therefore draws two key bytes at Low, four at Medium and six at High.
            // Each pass adds one byte to every entry, so the passes together add the sum of their
            // bytes as a single total T. Bytes 0x10 and 0xF5 give T = 0x105, which wraps to 0x05,
            // and afterwards every sBox[x] equals baseSBox[x] + T.
            if (this.SecurityLevel != SecurityLevel.Low)
            {
                // S 박스 : 변경1
                value = keyCode.GetNextByte();
                // The first extra pass. It consumes a fresh key byte, so adding or removing a pass
                // changes which key bytes Encode receives afterwards, even though the table would
                // only move by a different total.
                for (int i = 0; i < 0x100; i++)
                    this.sBox[i] += value;

                // S 박스 : 변경2
                value = keyCode.GetNextByte();
                // The second extra pass. Additions commute, so the order of the passes does not
                // change the final table, but the number of passes decides how many key bytes are
                // consumed before Encode starts.
                for (int i = 0; i < 0x100; i++)
                    this.sBox[i] += value;

                // Only High enters here, because the test is for equality, while the test above
                // admits any level other than Low. Medium therefore ends with three shifts in
                // total, and High with five.
                if (this.SecurityLevel == SecurityLevel.High)
                {
                    // S 박스 : 변경3
                    value = keyCode.GetNextByte();
                    // The first of High's two further passes. After both, the High S box carries
                    // the sum of five key bytes, modulo 256, added to every entry of baseSBox.
                    for (int i = 0; i < 0x100; i++)
                        this.sBox[i] += value;

                    // S 박스 : 변경4
                    value = keyCode.GetNextByte();
                    // The last pass. At High this leaves SetKeyCode six key bytes into the
                    // KeyCode: one for cBox and five for sBox. Encode's first draw comes after
                    // these.
                    for (int i = 0; i < 0x100; i++)
                        this.sBox[i] += value;
                }
            }
        }

        /// <summary>
        /// 암호화
        /// </summary>
        /// <param name="bytesToEncode">평문 바이트 배열</param>
        /// <returns>암호화 된 바이트 배열</returns>
        public override byte[] Encode(byte[] bytesToEncode)
        {
            // The work is done in a new array of the same length, so bytesToEncode stays as the
            // original input. TryGetByte reads neighbours from bytesToEncode, so those reads
            // always see input bytes, never bytes already encoded in this call. A null argument
            // fails here on Length.
            byte[] bytes = new byte[bytesToEncode.Length];
            // Element-by-element copy. An empty input gives an empty result: both loops run zero
            // times, and the length check below returns the empty array.
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = bytesToEncode[i];

            // current starts at 0. At Medium and High it holds the previous input byte when the
            // next selector is formed, so the first byte's selector is just the key byte plus 0.
            // At Low it is only the value being transformed.
            byte nextByte, current = 0x00;
            // One pass substitutes each position in order. The number of key bytes drawn per
            // position depends on the case taken; for example, High case 0x02 draws one and High
            // case 0x00 draws two besides the selector. The key position after each byte therefore
            // depends on the data already processed.
            for (int i = 0; i < bytes.Length; i++)
            {
                // The level picks one of three 256-case tables. Each inner switch is on a byte and
                // lists every value from 0x00 to 0xFF, so none needs a default. Every level
                // section ends in continue, because C# requires each switch section to end in a
                // jump.
                switch (this.SecurityLevel)
                {
                    // High: the case is chosen by the chained selector passed twice through sBox.
                    // Each case mixes in a neighbour one to four positions back and passes the sum
                    // through cBox once or twice. sBox is then applied twice more to the result.
                    case SecurityLevel.High:
                        // The selector is the next key byte plus the previous input byte, modulo
                        // 256. Key byte 0xF0 after input 0x20 gives 0x10. Because of this
                        // chaining, changing one input byte changes the case chosen for the
                        // following byte.
                        nextByte = (byte)(this.keyCode.GetNextByte() + current);
                        // current is read before bytes[i] is overwritten, so it is this position's
                        // input byte. The case below transforms it, and the next iteration uses it
                        // as the previous byte in its selector.
                        current = bytes[i];

                        // The selector is looked up twice in sBox before choosing a case. Because
                        // sBox is shifted by the key, the same selector reaches different cases
                        // under different keys.
                        switch (sBox[sBox[nextByte]])
                        {
                            // C# evaluates operands left to right, so the first key draw happens
                            // before TryGetByte and before the draw inside sBox[...]. Reordering
                            // the terms would give each term a different key byte. Trace: current
                            // 0x10, key byte 0x05, neighbour entry 0x20, key entry 0x30. Then 0x10
                            // - 0x05 - 0x42 - 0x20 - 0x30 = -0x87, whose low byte 0x79 indexes
                            // cBox.
                            case 0x00: bytes[i] = cBox[(byte)((current - this.keyCode.GetNextByte() - 0x42 - sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Two cBox lookups add the cBox key byte v twice. With v = 0x10 and a
                            // sum of 0xF8, the inner lookup gives 0x08 and the outer gives 0x18.
                            // sBox[0xFD] and sBox[0x10] are fixed positions, but their values
                            // still depend on the key because every entry carries the SetKeyCode
                            // shift.
                            case 0x01: bytes[i] = cBox[cBox[(byte)((current + sBox[0xFD] - sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[0x10] + this.keyCode.GetNextByte()))]]; break;
                            // Adds the raw input byte three positions back rather than its S box
                            // entry. At i = 1 the index -2 is at or below zero, so TryGetByte
                            // returns array[0], the only earlier byte.
                            case 0x02: bytes[i] = cBox[(byte)((current + sBox[0x39] + this.TryGetByte(i, i-3, bytesToEncode) + this.keyCode.GetNextByte()))]; break;
                            // All terms are summed as an int before the single cast, so carries
                            // past 255 are dropped only at the end. For example, current 0x80 plus
                            // 0xF4 is 0x174 and contributes 0x74 to the index.
                            case 0x03: bytes[i] = cBox[cBox[(byte)((current + 0xF4 - sBox[this.TryGetByte(i, i-3, bytesToEncode)] + sBox[0xD8] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The constants -0x75 and +0x8B net to +0x16. With current, neighbour
                            // and key byte all 0x00, the index is 0x16, and the result is
                            // cBox[0x16] = 0x16 + v.
                            case 0x04: bytes[i] = cBox[(byte)((current - 0x75 + this.TryGetByte(i, i-4, bytesToEncode) + 0x8B + this.keyCode.GetNextByte()))]; break;
                            // At i = 0 the neighbour index is -1, so TryGetByte draws a key byte
                            // itself. That draw happens before the sBox key draw to its right, so
                            // the first position consumes one more key byte in any case that reads
                            // a neighbour.
                            case 0x05: bytes[i] = cBox[cBox[(byte)((current - 0x13 - sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Two separate key draws: the first is added through sBox, the second
                            // subtracted through sBox. Since they are different bytes they cancel
                            // only when the two draws happen to be equal. Here the neighbour is
                            // used raw.
                            case 0x06: bytes[i] = cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] - sBox[0x02] - this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // 0xE0 + 0x67 = 0x147, so these two constants together add 0x47 after
                            // the cast. With current 0x00, neighbour entry 0x00 and key byte 0x00,
                            // the inner index is 0x47 and the result is 0x47 + 2v.
                            case 0x07: bytes[i] = cBox[cBox[(byte)((current + 0xE0 - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + 0x67 + this.keyCode.GetNextByte()))]]; break;
                            // Trace: current 0x70, neighbour entry 0x01, key entry 0x02. 0x70 -
                            // 0x6D + 0x01 + 0x02 = 0x06, and two cBox lookups with v = 0x10 give
                            // 0x26.
                            case 0x08: bytes[i] = cBox[cBox[(byte)((current - 0x6D + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracting 0xF2 equals adding 0x0E modulo 256. With current 0x00,
                            // neighbour 0x00 and key entry 0x00, the index is the low byte of
                            // -0xF2, which is 0x0E.
                            case 0x09: bytes[i] = cBox[(byte)((current - 0xF2 + this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // At i = 4 the index i - 4 is 0, which TryGetByte treats like a
                            // negative index. It answers with array[3], not array[0], so position
                            // 0 is never read through this index.
                            case 0x0A: bytes[i] = cBox[(byte)((current + 0xDB - sBox[this.TryGetByte(i, i-4, bytesToEncode)] + this.keyCode.GetNextByte()))]; break;
                            // Both the neighbour and the key byte pass through sBox, so only table
                            // entries, not the raw bytes, reach the sum. Each entry carries the
                            // SetKeyCode total T, and one added and one subtracted entry cancel T.
                            case 0x0B: bytes[i] = cBox[(byte)((current + sBox[0x6A] + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            case 0x0C: bytes[i] = cBox[cBox[(byte)((current + sBox[0x48] + sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // At i = 7 the neighbour index is 3, an ordinary in-range read of
                            // array[3]. Two S box entries are added, so the sum carries 2T from
                            // SetKeyCode on top of current and the raw key byte.
                            case 0x0D: bytes[i] = cBox[(byte)((current + sBox[0x35] + sBox[this.TryGetByte(i, i-4, bytesToEncode)] + this.keyCode.GetNextByte()))]; break;
                            // Two key draws: the first through sBox is added, the second raw is
                            // subtracted. At i = 0 the neighbour draw in TryGetByte falls between
                            // them in evaluation order, so each term gets a different byte than at
                            // other positions.
                            case 0x0E: bytes[i] = cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] - 0x2A - sBox[this.TryGetByte(i, i-2, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // The fixed entry sBox[0x96] and the key entry both carry T, so the
                            // sum holds 2T. The neighbour three back is added raw.
                            case 0x0F: bytes[i] = cBox[(byte)((current + sBox[0x96] + this.TryGetByte(i, i-3, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts the raw input byte four positions back. At i = 5,
                            // TryGetByte(5, 1, ...) returns array[1]. At i = 1 to 4 the index is
                            // at or below zero, so it returns the byte just before i.
                            case 0x10: bytes[i] = cBox[cBox[(byte)((current + 0xBB - this.TryGetByte(i, i-4, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Adding 0x83 equals subtracting 0x7D modulo 256. The subtracted
                            // neighbour entry and the added key entry each carry T, so the
                            // SetKeyCode shift cancels in this sum.
                            case 0x11: bytes[i] = cBox[(byte)((current + 0x83 - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Two fixed entries are subtracted, each carrying T, so the sum
                            // carries -2T. A raw neighbour four back and a raw key byte are added.
                            case 0x12: bytes[i] = cBox[(byte)((current - sBox[0x49] + this.TryGetByte(i, i-4, bytesToEncode) - sBox[0xCC] + this.keyCode.GetNextByte()))]; break;
                            // Worst-case sums exceed 0x2FF, and the int holds them before the
                            // cast. For example, 0x20 + 0xE6 + 0xFF + 0xFF = 0x304 gives index
                            // 0x04, then 0x04 + 2v after both cBox lookups.
                            case 0x13: bytes[i] = cBox[cBox[(byte)((current + 0xE6 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // One fixed entry and the key entry are subtracted and the neighbour
                            // entry is added, so the SetKeyCode shift remains once, as -T.
                            case 0x14: bytes[i] = cBox[(byte)((current - sBox[0xF0] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // 0xC9 is added after the neighbour, and the raw neighbour one back is
                            // subtracted. At i = 0 that neighbour is itself a key draw, taken
                            // before the draw inside sBox[...].
                            case 0x15: bytes[i] = cBox[(byte)((current + sBox[0x1A] - this.TryGetByte(i, i-1, bytesToEncode) + 0xC9 + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Five terms with a raw neighbour four back. At i = 2 the index -2
                            // gives array[1], and at i = 6 it gives array[2].
                            case 0x16: bytes[i] = cBox[cBox[(byte)((current + sBox[0x42] + this.TryGetByte(i, i-4, bytesToEncode) - sBox[0x29] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Three entries are added and one subtracted, so the SetKeyCode shift
                            // appears as +2T. The raw key byte never appears directly, only
                            // through sBox.
                            case 0x17: bytes[i] = cBox[cBox[(byte)((current + sBox[0x05] - sBox[this.TryGetByte(i, i-3, bytesToEncode)] + sBox[0x9F] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // 0x26 is added, then the raw neighbour two back and the key entry are
                            // subtracted. At i = 1 the neighbour index -1 gives array[0].
                            case 0x18: bytes[i] = cBox[(byte)((current + 0x26 - this.TryGetByte(i, i-2, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracting 0xEF equals adding 0x11 modulo 256. With current 0x00
                            // and equal neighbour and key entries the index is 0x11, since those
                            // entries cancel.
                            case 0x19: bytes[i] = cBox[(byte)((current - 0xEF - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // 0x56 + 0xDF = 0x135, so the constants add 0x35 modulo 256. The raw
                            // key byte is then subtracted before two cBox lookups.
                            case 0x1A: bytes[i] = cBox[cBox[(byte)((current + 0x56 + sBox[this.TryGetByte(i, i-3, bytesToEncode)] + 0xDF - this.keyCode.GetNextByte()))]]; break;
                            // Both key draws are added, one before and one after the neighbour. At
                            // i = 0 the TryGetByte draw falls between them, so this position uses
                            // three key bytes besides the selector.
                            case 0x1B: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() - 0xA0 + this.TryGetByte(i, i-2, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // The fixed entry sBox[0x06] is subtracted and 0x76 is added; then the
                            // raw key byte is subtracted. At i = 2 the neighbour index -1 gives
                            // array[1].
                            case 0x1C: bytes[i] = cBox[cBox[(byte)((current - sBox[0x06] + this.TryGetByte(i, i-3, bytesToEncode) + 0x76 - this.keyCode.GetNextByte()))]]; break;
                            // Three S box lookups: key, neighbour and key again, each adding T.
                            // Two separate key draws are used, so at i = 0 the order is key draw,
                            // then the neighbour draw, then the second key draw.
                            case 0x1D: bytes[i] = cBox[cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] + 0x65 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds 0x48 and the raw neighbour one back, and subtracts a fixed
                            // entry and a key entry. The two subtracted entries remove 2T from the
                            // sum.
                            case 0x1E: bytes[i] = cBox[cBox[(byte)((current + 0x48 + this.TryGetByte(i, i-1, bytesToEncode) - sBox[0x4E] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The fixed entry is subtracted and the neighbour and key entries are
                            // added, so the shift T remains once. At i = 8 the neighbour is
                            // array[4].
                            case 0x1F: bytes[i] = cBox[cBox[(byte)((current - sBox[0x35] + sBox[this.TryGetByte(i, i-4, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The first key byte is subtracted and the second added. They cancel
                            // only when both draws are equal, such as 0x33 and 0x33, leaving
                            // current - sBox[0x40] + neighbour.
                            case 0x20: bytes[i] = cBox[(byte)((current - this.keyCode.GetNextByte() - sBox[0x40] + this.TryGetByte(i, i-2, bytesToEncode) + this.keyCode.GetNextByte()))]; break;
                            // Subtracting 0xC5 equals adding 0x3B modulo 256. The first key byte
                            // is added raw and the second is subtracted through sBox.
                            case 0x21: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() - 0xC5 + this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // The same table is used for both key lookups, but with separate
                            // draws. The two entries cancel only if both draws give the same byte,
                            // leaving current + 0xF6 + neighbour.
                            case 0x22: bytes[i] = cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] + 0xF6 + this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // 0x74 is added after the fixed and neighbour entries, then the raw
                            // key byte is subtracted. Two cBox lookups then add 2v.
                            case 0x23: bytes[i] = cBox[cBox[(byte)((current + sBox[0x0F] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + 0x74 - this.keyCode.GetNextByte()))]]; break;
                            // Two entries are subtracted and one added, so the shift remains as
                            // -T. Only one cBox lookup follows.
                            case 0x24: bytes[i] = cBox[(byte)((current - sBox[0x3C] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Both raw key draws are added around the subtracted raw neighbour
                            // three back. At i = 0 that neighbour is itself a key draw, taken
                            // between the two.
                            case 0x25: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() - 0x87 - this.TryGetByte(i, i-3, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // At i = 3 the index i - 4 is -1, so the neighbour is array[2]. Both
                            // the neighbour and the key byte are subtracted raw.
                            case 0x26: bytes[i] = cBox[cBox[(byte)((current + 0x1B - this.TryGetByte(i, i-4, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Subtracts 0x4A and the neighbour entry four back, then adds a raw
                            // key byte. With current 0x4A and equal entry and key byte, the index
                            // is 0x00.
                            case 0x27: bytes[i] = cBox[(byte)((current - 0x4A - sBox[this.TryGetByte(i, i-4, bytesToEncode)] + this.keyCode.GetNextByte()))]; break;
                            // Two fixed entries are added and one key entry subtracted, so T
                            // remains once. The raw neighbour one back is subtracted.
                            case 0x28: bytes[i] = cBox[cBox[(byte)((current + sBox[0x0D] - this.TryGetByte(i, i-1, bytesToEncode) + sBox[0x89] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The raw key byte is added first and a key entry added last, from
                            // separate draws. The fixed entry sBox[0xCF] cancels one T against the
                            // neighbour entry.
                            case 0x29: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() - sBox[0xCF] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds the raw neighbour one back and the fixed entry sBox[0xDF].
                            // Subtracts 0x58 and the key entry, so T cancels here.
                            case 0x2A: bytes[i] = cBox[(byte)((current + sBox[0xDF] + this.TryGetByte(i, i-1, bytesToEncode) - 0x58 - sBox[this.keyCode.GetNextByte()]))]; break;
                            // The neighbour entry is subtracted and the fixed and key entries are
                            // added, so T remains once. At i = 0 the neighbour draw precedes the
                            // key draw.
                            case 0x2B: bytes[i] = cBox[(byte)((current + sBox[0x2A] - sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Every term is added. With current 0xFF, both key bytes 0x01,
                            // sBox[0x12] = 0x00 and neighbour 0x00, the sum 0x101 wraps to index
                            // 0x01.
                            case 0x2C: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() + sBox[0x12] + this.TryGetByte(i, i-4, bytesToEncode) + this.keyCode.GetNextByte()))]; break;
                            // Subtracting 0xED equals adding 0x13. The key entries are added and
                            // subtracted from separate draws, so they cancel only when both draws
                            // are equal.
                            case 0x2D: bytes[i] = cBox[cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] - 0xED - this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracting 0xFD equals adding 0x03. The neighbour entry and the
                            // fixed entry sBox[0xB7] cancel T between them.
                            case 0x2E: bytes[i] = cBox[(byte)((current - 0xFD + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[0xB7] + this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x45 and the neighbour entry two back, and adds a fixed
                            // and a key entry. The net shift is +T, followed by two cBox lookups.
                            case 0x2F: bytes[i] = cBox[cBox[(byte)((current - 0x45 - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[0xC8] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Three entries are added and one subtracted, so the net shift is +2T.
                            // The two key draws feed the first and last terms.
                            case 0x30: bytes[i] = cBox[cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] + sBox[0x5A] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The raw key byte is added first, then the fixed and neighbour
                            // entries are subtracted and a key entry added. The net shift is -T.
                            case 0x31: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() - sBox[0x0B] - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // All three terms after current are subtracted. With current 0x40 and
                            // entries 0x01 and 0x02, the index is 0x40 - 0x2F - 0x03 = 0x0E.
                            case 0x32: bytes[i] = cBox[(byte)((current - 0x2F - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Two cBox lookups around current - 0x2E plus the raw neighbour and
                            // key byte. With all three at 0x00, the index is 0xD2 and the result
                            // is 0xD2 + 2v.
                            case 0x33: bytes[i] = cBox[cBox[(byte)((current - 0x2E + this.TryGetByte(i, i-1, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // 0x45 - 0xE0 = -0x9B, which is +0x65 modulo 256. Two entries are
                            // added, so the sum carries 2T.
                            case 0x34: bytes[i] = cBox[cBox[(byte)((current + 0x45 + sBox[this.TryGetByte(i, i-4, bytesToEncode)] - 0xE0 + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds 0xCD, the raw neighbour four back and the raw key byte. The one
                            // fixed entry subtracted carries -T.
                            case 0x35: bytes[i] = cBox[(byte)((current - sBox[0xB5] + this.TryGetByte(i, i-4, bytesToEncode) + 0xCD + this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x65 and the neighbour entry one back, and adds the fixed
                            // entry sBox[0xA3] and the key entry. The net shift is +T.
                            case 0x36: bytes[i] = cBox[(byte)((current - 0x65 - sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[0xA3] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds the fixed entry sBox[0x30] and subtracts the neighbour entry,
                            // so T cancels. The raw key byte is subtracted before two cBox
                            // lookups.
                            case 0x37: bytes[i] = cBox[cBox[(byte)((current + sBox[0x30] - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte()))]]; break;
                            // Subtracting 0x77 with added neighbour and key entries leaves +2T. At
                            // i = 2 the neighbour index 0 resolves to array[1].
                            case 0x38: bytes[i] = cBox[(byte)((current - 0x77 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds 0x95, subtracts the neighbour entry, adds the fixed entry
                            // sBox[0xDD] and subtracts the raw key byte. T cancels between the
                            // entries.
                            case 0x39: bytes[i] = cBox[(byte)((current + 0x95 - sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[0xDD] - this.keyCode.GetNextByte()))]; break;
                            // All terms are subtracted, with the neighbour through sBox. The next
                            // case differs only in using the raw neighbour and a different fixed
                            // entry, so the two are not interchangeable.
                            case 0x3A: bytes[i] = cBox[cBox[(byte)((current - sBox[0xEA] - sBox[this.TryGetByte(i, i-2, bytesToEncode)] - this.keyCode.GetNextByte()))]]; break;
                            // All terms are subtracted. Here the neighbour two back is used raw,
                            // and sBox[0xDD] is the same fixed entry that case 0x39 adds.
                            case 0x3B: bytes[i] = cBox[cBox[(byte)((current - sBox[0xDD] - this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Subtracting 0x9C equals adding 0x64. Both the raw neighbour three
                            // back and the key entry are subtracted before two cBox lookups.
                            case 0x3C: bytes[i] = cBox[cBox[(byte)((current - 0x9C - this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds 0xA6 and the neighbour entry one back, then subtracts the raw
                            // key byte. At i = 0 the neighbour is a key draw taken before that
                            // subtraction.
                            case 0x3D: bytes[i] = cBox[cBox[(byte)((current + 0xA6 + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte()))]]; break;
                            // Three additions: the fixed entry, the neighbour entry and the raw
                            // key byte. The sum carries 2T before two cBox lookups.
                            case 0x3E: bytes[i] = cBox[cBox[(byte)((current + sBox[0x8B] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + this.keyCode.GetNextByte()))]]; break;
                            // The fixed entry sBox[0x8C] and the key entry are added with the raw
                            // neighbour four back, so the sum carries 2T.
                            case 0x3F: bytes[i] = cBox[(byte)((current + sBox[0x8C] + this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds 0x79 and the neighbour entry one back and subtracts the key
                            // entry, so T cancels. The next case has the same shape with 0x0E and
                            // the neighbour two back.
                            case 0x40: bytes[i] = cBox[(byte)((current + 0x79 + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Same shape as case 0x40 but with 0x0E and a neighbour two back. At i
                            // = 1 both cases read array[0].
                            case 0x41: bytes[i] = cBox[(byte)((current + 0x0E + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // The raw key byte is added first and a key entry subtracted last,
                            // with the fixed entry and the neighbour entry in between. At i = 0
                            // three key bytes are drawn here, in that order.
                            case 0x42: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() + sBox[0xED] - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds a fixed entry and the raw neighbour one back, then subtracts
                            // the raw key byte. Only one cBox lookup follows.
                            case 0x43: bytes[i] = cBox[(byte)((current + sBox[0x12] + this.TryGetByte(i, i-1, bytesToEncode) - this.keyCode.GetNextByte()))]; break;
                            // The first key byte is added raw and the second through sBox. 0x47 is
                            // subtracted and the raw neighbour two back added.
                            case 0x44: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() - 0x47 + this.TryGetByte(i, i-2, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracting 0xD5 equals adding 0x2B. The fixed entry is subtracted
                            // and the key entry added, so T cancels.
                            case 0x45: bytes[i] = cBox[cBox[(byte)((current - sBox[0xAB] + this.TryGetByte(i, i-3, bytesToEncode) - 0xD5 + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts 0xA3, adds the neighbour entry and subtracts the key
                            // entry, so T cancels. Two cBox lookups follow.
                            case 0x46: bytes[i] = cBox[cBox[(byte)((current - 0xA3 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds the fixed entry sBox[0x51], subtracts the raw neighbour one
                            // back and adds the raw key byte. The net shift is +T.
                            case 0x47: bytes[i] = cBox[(byte)((current + sBox[0x51] - this.TryGetByte(i, i-1, bytesToEncode) + this.keyCode.GetNextByte()))]; break;
                            // Subtracting 0x7C, the raw neighbour three back and the key entry.
                            // With current 0x7C and both at 0x00, the sum becomes 0 - sBox[k]. Two
                            // cBox lookups follow.
                            case 0x48: bytes[i] = cBox[cBox[(byte)((current - 0x7C - this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Every term after current is subtracted. With current 0x05 and a
                            // subtracted total of 0x10, the index is 0xF5, and the result is 0xF5
                            // + v, modulo 256.
                            case 0x49: bytes[i] = cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] - sBox[0xA9] - this.TryGetByte(i, i-1, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // The raw key byte is added first, then 0x06, then the neighbour entry
                            // and a second key entry are subtracted. The net shift is -2T.
                            case 0x4A: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() + 0x06 - sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracting 0xD0 equals adding 0x30. The first key byte is
                            // subtracted through sBox and the second is added raw.
                            case 0x4B: bytes[i] = cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] - 0xD0 - sBox[this.TryGetByte(i, i-3, bytesToEncode)] + this.keyCode.GetNextByte()))]; break;
                            // 0xDF is added with three entries, so the sum carries 3T. With all
                            // entries 0x00 and current 0x21, the index is 0x100, which wraps to
                            // 0x00.
                            case 0x4C: bytes[i] = cBox[cBox[(byte)((current + sBox[0x70] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + 0xDF + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // One fixed entry is subtracted and one added along with the raw
                            // neighbour, then the key entry is subtracted. The net shift is -T.
                            case 0x4D: bytes[i] = cBox[(byte)((current - sBox[0x71] + this.TryGetByte(i, i-4, bytesToEncode) + sBox[0xE8] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds 0xBC and the fixed entry sBox[0x40], subtracts the neighbour
                            // entry three back, then subtracts the raw key byte.
                            case 0x4E: bytes[i] = cBox[(byte)((current + 0xBC - sBox[this.TryGetByte(i, i-3, bytesToEncode)] + sBox[0x40] - this.keyCode.GetNextByte()))]; break;
                            // Adds the fixed entry and the neighbour entry and subtracts the key
                            // entry, so the net shift is +T. Only one cBox lookup follows.
                            case 0x4F: bytes[i] = cBox[(byte)((current + sBox[0xB4] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x86 and the raw neighbour four back, and adds the key
                            // entry. At i = 4 the neighbour is array[3].
                            case 0x50: bytes[i] = cBox[cBox[(byte)((current - 0x86 - this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The first key byte is added raw, the second subtracted through sBox.
                            // 0x31 is subtracted and the raw neighbour four back added.
                            case 0x51: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() - 0x31 + this.TryGetByte(i, i-4, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adding 0xF2 equals subtracting 0x0E. The raw neighbour three back
                            // and the raw key byte are subtracted, so this case uses no S box
                            // entry.
                            case 0x52: bytes[i] = cBox[cBox[(byte)((current + 0xF2 - this.TryGetByte(i, i-3, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Subtracts 0x06, the raw neighbour four back and the key entry. With
                            // current 0x06 and both at 0x00, the index is 0 - sBox[k].
                            case 0x53: bytes[i] = cBox[(byte)((current - 0x06 - this.TryGetByte(i, i-4, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // The raw key byte is added, then a fixed entry added and the
                            // neighbour entry subtracted, then a key entry added. The net shift is
                            // +T.
                            case 0x54: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() + sBox[0x05] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts the fixed entry sBox[0x4C], the neighbour entry two back
                            // and 0xCC, then adds the key entry. The net shift is -T.
                            case 0x55: bytes[i] = cBox[cBox[(byte)((current - sBox[0x4C] - sBox[this.TryGetByte(i, i-2, bytesToEncode)] - 0xCC + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts a key entry, adds the fixed entry sBox[0x1E], subtracts
                            // the neighbour entry four back and the raw second key byte. The net
                            // shift is -T.
                            case 0x56: bytes[i] = cBox[cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] + sBox[0x1E] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - this.keyCode.GetNextByte()))]]; break;
                            // Adds a fixed entry and subtracts both the neighbour entry and the
                            // key entry. With equal entries the index reduces to current -
                            // sBox[k].
                            case 0x57: bytes[i] = cBox[cBox[(byte)((current + sBox[0xDD] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Every term is added: 0x53, the raw neighbour one back and the raw
                            // key byte. With all at 0x00 and current 0xAD, the index is 0x00 and
                            // the result is 2v.
                            case 0x58: bytes[i] = cBox[cBox[(byte)((current + 0x53 + this.TryGetByte(i, i-1, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Adds the fixed entry, the neighbour entry two back and the raw key
                            // byte, so the sum carries 2T. Only one cBox lookup follows.
                            case 0x59: bytes[i] = cBox[(byte)((current + sBox[0xC0] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x58 and the fixed entry sBox[0xBE], and adds the
                            // neighbour entry and the key entry. The net shift is +T.
                            case 0x5A: bytes[i] = cBox[(byte)((current - 0x58 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[0xBE] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Two key draws, the first added raw and the second subtracted through
                            // sBox. The raw neighbour one back is added, so at i = 0 three key
                            // bytes are drawn.
                            case 0x5B: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() + sBox[0x7E] + this.TryGetByte(i, i-1, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Two fixed entries are added and the key entry subtracted, so the net
                            // shift is +T. The raw neighbour three back is subtracted.
                            case 0x5C: bytes[i] = cBox[(byte)((current + sBox[0x52] - this.TryGetByte(i, i-3, bytesToEncode) + sBox[0x8B] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds the fixed entry and subtracts the neighbour entry and the key
                            // entry. The net shift is -T.
                            case 0x5D: bytes[i] = cBox[(byte)((current + sBox[0x9E] - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // A key entry is subtracted, 0xAF added, the raw neighbour two back
                            // subtracted, then the raw second key byte subtracted. Two cBox
                            // lookups follow.
                            case 0x5E: bytes[i] = cBox[cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] + 0xAF - this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Subtracting 0xF4 equals adding 0x0C. The neighbour entry four back
                            // is subtracted and the key entry added, so T cancels.
                            case 0x5F: bytes[i] = cBox[cBox[(byte)((current - 0xF4 - sBox[this.TryGetByte(i, i-4, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracting 0xB7 equals adding 0x49. The first raw key byte is
                            // subtracted and the second added, so they cancel when the two draws
                            // are equal.
                            case 0x60: bytes[i] = cBox[(byte)((current - this.keyCode.GetNextByte() - 0xB7 - this.TryGetByte(i, i-4, bytesToEncode) + this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x2B, adds the raw neighbour three back, subtracts the raw
                            // key byte. With neighbour and key byte equal, the index is current -
                            // 0x2B.
                            case 0x61: bytes[i] = cBox[(byte)((current - 0x2B + this.TryGetByte(i, i-3, bytesToEncode) - this.keyCode.GetNextByte()))]; break;
                            // -0xBA - 0xB5 = -0x16F, which is +0x91 modulo 256. The neighbour
                            // entry three back and the raw key byte are also subtracted.
                            case 0x62: bytes[i] = cBox[cBox[(byte)((current - 0xBA - sBox[this.TryGetByte(i, i-3, bytesToEncode)] - 0xB5 - this.keyCode.GetNextByte()))]]; break;
                            // The first key byte is added raw and the second subtracted through
                            // sBox. The fixed entry is subtracted and the raw neighbour one back
                            // added.
                            case 0x63: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() - sBox[0xC4] + this.TryGetByte(i, i-1, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // All terms are added: a fixed entry, the neighbour entry one back and
                            // the raw key byte. The sum carries 2T before two cBox lookups.
                            case 0x64: bytes[i] = cBox[cBox[(byte)((current + sBox[0x80] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + this.keyCode.GetNextByte()))]]; break;
                            // A key entry and 0xA3 are added, the neighbour entry subtracted and
                            // the raw second key byte added. T cancels between the two entries.
                            case 0x65: bytes[i] = cBox[cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] + 0xA3 - sBox[this.TryGetByte(i, i-3, bytesToEncode)] + this.keyCode.GetNextByte()))]]; break;
                            // Adds 0x82, subtracts the raw neighbour two back and adds the key
                            // entry. At i = 1 the neighbour is array[0].
                            case 0x66: bytes[i] = cBox[cBox[(byte)((current + 0x82 - this.TryGetByte(i, i-2, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The first raw key byte is subtracted and the second added, so equal
                            // draws cancel, leaving current + 0xB8 + neighbour.
                            case 0x67: bytes[i] = cBox[cBox[(byte)((current - this.keyCode.GetNextByte() + 0xB8 + this.TryGetByte(i, i-3, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts a fixed entry and the key entry and adds the neighbour
                            // entry three back. The net shift is -T.
                            case 0x68: bytes[i] = cBox[cBox[(byte)((current - sBox[0xF9] + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Two fixed entries are added and the key entry subtracted, so the net
                            // shift is +T. The raw neighbour two back is subtracted.
                            case 0x69: bytes[i] = cBox[(byte)((current + sBox[0x43] - this.TryGetByte(i, i-2, bytesToEncode) + sBox[0x23] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x3F, adds the raw neighbour three back and subtracts the
                            // raw key byte. This case uses no S box entry.
                            case 0x6A: bytes[i] = cBox[cBox[(byte)((current - 0x3F + this.TryGetByte(i, i-3, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // The first raw key byte is subtracted, 0xCC and the raw neighbour
                            // added, and the second key byte subtracted through sBox.
                            case 0x6B: bytes[i] = cBox[(byte)((current - this.keyCode.GetNextByte() + 0xCC + this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts the fixed entry sBox[0xD2] and the raw neighbour, adds the
                            // fixed entry sBox[0x94] and the raw key byte. The two fixed entries
                            // cancel T.
                            case 0x6C: bytes[i] = cBox[cBox[(byte)((current - sBox[0xD2] - this.TryGetByte(i, i-2, bytesToEncode) + sBox[0x94] + this.keyCode.GetNextByte()))]]; break;
                            // Adding 0xFC equals subtracting 4. Both entries are added, so with
                            // current 0x04 and both entries 0x00 the index is 0x00.
                            case 0x6D: bytes[i] = cBox[cBox[(byte)((current + 0xFC + sBox[this.TryGetByte(i, i-3, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // A key entry is added and 0x74 subtracted, then the neighbour entry
                            // and the raw second key byte are added. The sum carries 2T.
                            case 0x6E: bytes[i] = cBox[cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] - 0x74 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + this.keyCode.GetNextByte()))]]; break;
                            // A key entry is subtracted, 0x69 added, the neighbour entry
                            // subtracted, and the raw second key byte added. The net shift is -2T.
                            case 0x6F: bytes[i] = cBox[cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] + 0x69 - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts 0x41 and the fixed entry sBox[0xF7], and adds the
                            // neighbour entry and the key entry. The net shift is +T.
                            case 0x70: bytes[i] = cBox[cBox[(byte)((current - 0x41 + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[0xF7] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds 0x53 and the neighbour entry three back and subtracts the key
                            // entry, so T cancels. Only one cBox lookup follows.
                            case 0x71: bytes[i] = cBox[(byte)((current + 0x53 + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Every term is subtracted through sBox: a fixed entry, the neighbour
                            // one back and the key. The sum carries -3T.
                            case 0x72: bytes[i] = cBox[(byte)((current - sBox[0xB6] - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adding 0xF1 equals subtracting 0x0F. The raw neighbour two back and
                            // the raw key byte are added before two cBox lookups.
                            case 0x73: bytes[i] = cBox[cBox[(byte)((current + 0xF1 + this.TryGetByte(i, i-2, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Two fixed entries are subtracted and the neighbour entry added, so
                            // the net shift is -T. The raw key byte is added.
                            case 0x74: bytes[i] = cBox[cBox[(byte)((current - sBox[0xA4] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[0xA7] + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts a key entry, adds a fixed entry, subtracts the raw
                            // neighbour four back, and adds a second key entry. The net shift is
                            // +T.
                            case 0x75: bytes[i] = cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] + sBox[0x2F] - this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds the fixed entry sBox[0x42] and the raw neighbour, subtracts the
                            // fixed entry sBox[0x98] and the raw key byte. The fixed entries
                            // cancel T.
                            case 0x76: bytes[i] = cBox[(byte)((current + sBox[0x42] + this.TryGetByte(i, i-3, bytesToEncode) - sBox[0x98] - this.keyCode.GetNextByte()))]; break;
                            // Four entries are added: two fixed, the neighbour three back and the
                            // key. The sum carries 4T, which is a multiple of four modulo 256.
                            case 0x77: bytes[i] = cBox[(byte)((current + sBox[0x82] + sBox[this.TryGetByte(i, i-3, bytesToEncode)] + sBox[0x6F] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds 0x7B and subtracts both the neighbour entry and the key entry.
                            // The net shift is -2T, followed by two cBox lookups.
                            case 0x78: bytes[i] = cBox[cBox[(byte)((current + 0x7B - sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adding 0xF7 equals subtracting 9. The raw neighbour one back and the
                            // raw key byte are also subtracted, so this case uses no S box entry.
                            case 0x79: bytes[i] = cBox[(byte)((current + 0xF7 - this.TryGetByte(i, i-1, bytesToEncode) - this.keyCode.GetNextByte()))]; break;
                            // The first raw key byte is added, 0xD1 added, the raw neighbour three
                            // back subtracted, and a second key entry subtracted.
                            case 0x7A: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() + 0xD1 - this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The first raw key byte is subtracted and the second added, around a
                            // fixed entry added and the neighbour entry subtracted.
                            case 0x7B: bytes[i] = cBox[(byte)((current - this.keyCode.GetNextByte() + sBox[0x0C] - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + this.keyCode.GetNextByte()))]; break;
                            // Subtracting 0xE4 equals adding 0x1C. The raw neighbour two back and
                            // the key entry are both subtracted.
                            case 0x7C: bytes[i] = cBox[(byte)((current - 0xE4 - this.TryGetByte(i, i-2, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x54 and the fixed entry sBox[0x9B], adds the neighbour
                            // entry and subtracts the key entry. The net shift is -T.
                            case 0x7D: bytes[i] = cBox[(byte)((current - 0x54 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[0x9B] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // A key entry is subtracted, 0x6A added, the neighbour entry
                            // subtracted and the raw second key byte added. The net shift is -2T.
                            case 0x7E: bytes[i] = cBox[cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] + 0x6A - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts 0x8E, the neighbour entry one back and the raw key byte,
                            // then two cBox lookups. With current 0x8E and both 0x00, the result
                            // is 2v - sBox[n].
                            case 0x7F: bytes[i] = cBox[cBox[(byte)((current - 0x8E - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte()))]]; break;
                            // 0xA8 - 0x15 nets to 0x93. The neighbour entry is added and the raw
                            // key byte subtracted before two cBox lookups.
                            case 0x80: bytes[i] = cBox[cBox[(byte)((current + 0xA8 + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - 0x15 - this.keyCode.GetNextByte()))]]; break;
                            // The first raw key byte is added and the second subtracted through
                            // sBox. 0x9A is subtracted and the raw neighbour three back added.
                            case 0x81: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() - 0x9A + this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adding 0xFD equals subtracting 3. The neighbour entry four back is
                            // added and the key entry subtracted, so T cancels.
                            case 0x82: bytes[i] = cBox[(byte)((current + 0xFD + sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts the fixed entry sBox[0x76] and the neighbour entry three
                            // back, and adds the key entry. The net shift is -T.
                            case 0x83: bytes[i] = cBox[(byte)((current - sBox[0x76] - sBox[this.TryGetByte(i, i-3, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x2C, adds the neighbour entry one back and subtracts the
                            // key entry. T cancels, and two cBox lookups follow.
                            case 0x84: bytes[i] = cBox[cBox[(byte)((current - 0x2C + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The first raw key byte is added and the second subtracted, around a
                            // subtracted fixed entry and a subtracted raw neighbour.
                            case 0x85: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() - sBox[0x2F] - this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Adds 0x29, subtracts the neighbour entry two back, adds the key
                            // entry. The entries cancel T.
                            case 0x86: bytes[i] = cBox[cBox[(byte)((current + 0x29 - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts the fixed entry sBox[0x77] and adds the raw neighbour two
                            // back and the raw key byte. The net shift is -T.
                            case 0x87: bytes[i] = cBox[cBox[(byte)((current - sBox[0x77] + this.TryGetByte(i, i-2, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts a fixed entry, 0xB9 and the key entry, and adds the
                            // neighbour entry. The net shift is -T.
                            case 0x88: bytes[i] = cBox[(byte)((current - sBox[0xD6] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - 0xB9 - sBox[this.keyCode.GetNextByte()]))]; break;
                            // The first raw key byte is added, 0xF5 subtracted, the raw neighbour
                            // three back added, and a second key entry added.
                            case 0x89: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() - 0xF5 + this.TryGetByte(i, i-3, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts the fixed entry sBox[0x54] and the neighbour entry three
                            // back, and adds the raw key byte. The net shift is -2T.
                            case 0x8A: bytes[i] = cBox[(byte)((current - sBox[0x54] - sBox[this.TryGetByte(i, i-3, bytesToEncode)] + this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x29, adds the neighbour entry two back and subtracts the
                            // raw key byte. With neighbour entry 0x29 and key byte 0x00, the index
                            // equals current.
                            case 0x8B: bytes[i] = cBox[cBox[(byte)((current - 0x29 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - this.keyCode.GetNextByte()))]]; break;
                            // Subtracts the fixed entry sBox[0x01] and the neighbour entry four
                            // back, and adds the key entry. The net shift is -T.
                            case 0x8C: bytes[i] = cBox[cBox[(byte)((current - sBox[0x01] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts the fixed entry sBox[0x02], adds the neighbour entry and
                            // subtracts the key entry. The net shift is -T.
                            case 0x8D: bytes[i] = cBox[cBox[(byte)((current - sBox[0x02] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Every term is subtracted through sBox: fixed, neighbour and key, so
                            // the sum carries -3T before two cBox lookups.
                            case 0x8E: bytes[i] = cBox[cBox[(byte)((current - sBox[0xA0] - sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds the fixed entry sBox[0xA9], subtracts the raw neighbour one
                            // back and adds the key entry. The net shift is +2T.
                            case 0x8F: bytes[i] = cBox[(byte)((current + sBox[0xA9] - this.TryGetByte(i, i-1, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x73 and the fixed entry sBox[0x5D], and adds the
                            // neighbour entry and the key entry. The net shift is +T.
                            case 0x90: bytes[i] = cBox[(byte)((current - 0x73 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[0x5D] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x95, adds the raw neighbour two back, subtracts the fixed
                            // entry sBox[0x46] and adds the key entry. T cancels.
                            case 0x91: bytes[i] = cBox[(byte)((current - 0x95 + this.TryGetByte(i, i-2, bytesToEncode) - sBox[0x46] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // A key entry is subtracted, then a fixed entry and the neighbour
                            // entry, then a second key entry is added. The net shift is -2T.
                            case 0x92: bytes[i] = cBox[cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] - sBox[0x97] - sBox[this.TryGetByte(i, i-3, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // A key entry is subtracted and the fixed entry sBox[0x3B] subtracted,
                            // then the raw neighbour and a second key entry are added.
                            case 0x93: bytes[i] = cBox[cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] - sBox[0x3B] + this.TryGetByte(i, i-2, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts the fixed entry sBox[0x49], the neighbour entry one back
                            // and the raw key byte. The same fixed entry is also subtracted in
                            // case 0x12.
                            case 0x94: bytes[i] = cBox[(byte)((current - sBox[0x49] - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // Subtracts the fixed entry sBox[0xEC], adds the raw neighbour one
                            // back and subtracts the raw key byte. The net shift is -T.
                            case 0x95: bytes[i] = cBox[(byte)((current - sBox[0xEC] + this.TryGetByte(i, i-1, bytesToEncode) - this.keyCode.GetNextByte()))]; break;
                            // Adds 0x8D, the raw neighbour three back and the key entry. The sum
                            // carries T before two cBox lookups.
                            case 0x96: bytes[i] = cBox[cBox[(byte)((current + 0x8D + this.TryGetByte(i, i-3, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts the fixed entry sBox[0x55], the raw neighbour two back and
                            // the raw key byte. The net shift is -T.
                            case 0x97: bytes[i] = cBox[cBox[(byte)((current - sBox[0x55] - this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Subtracts 0x3F and the raw neighbour two back, adds the fixed entry
                            // sBox[0x59] and the raw key byte. The net shift is +T.
                            case 0x98: bytes[i] = cBox[cBox[(byte)((current - 0x3F - this.TryGetByte(i, i-2, bytesToEncode) + sBox[0x59] + this.keyCode.GetNextByte()))]]; break;
                            // A key entry is added, a fixed and a neighbour entry subtracted, and
                            // the raw second key byte subtracted. The net shift is -T.
                            case 0x99: bytes[i] = cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] - sBox[0xFD] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // Adds the fixed entry sBox[0x45] and the raw neighbour three back,
                            // subtracts the raw key byte. The sum carries T.
                            case 0x9A: bytes[i] = cBox[cBox[(byte)((current + sBox[0x45] + this.TryGetByte(i, i-3, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Adds 0x5B and subtracts the neighbour entry four back and the key
                            // entry. The net shift is -2T.
                            case 0x9B: bytes[i] = cBox[cBox[(byte)((current + 0x5B - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Every term is subtracted: 0x91, the neighbour entry, a fixed entry
                            // and the key entry. The sum carries -3T.
                            case 0x9C: bytes[i] = cBox[(byte)((current - 0x91 - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[0xB8] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds the fixed entry sBox[0x89] and the raw neighbour two back,
                            // subtracts the raw key byte. The sum carries T.
                            case 0x9D: bytes[i] = cBox[cBox[(byte)((current + sBox[0x89] + this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Subtracts the fixed entry sBox[0x0B] and adds the neighbour entry
                            // and the key entry. The net shift is +T.
                            case 0x9E: bytes[i] = cBox[cBox[(byte)((current - sBox[0x0B] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts a fixed entry, 0x54 and the raw key byte, and adds the raw
                            // neighbour one back. The net shift is -T.
                            case 0x9F: bytes[i] = cBox[(byte)((current - sBox[0x43] + this.TryGetByte(i, i-1, bytesToEncode) - 0x54 - this.keyCode.GetNextByte()))]; break;
                            // Every term is subtracted through sBox: fixed, neighbour three back
                            // and key. The sum carries -3T.
                            case 0xA0: bytes[i] = cBox[cBox[(byte)((current - sBox[0x9F] - sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts 0x99 and the raw neighbour three back and adds the key
                            // entry. The sum carries T.
                            case 0xA1: bytes[i] = cBox[(byte)((current - 0x99 - this.TryGetByte(i, i-3, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0xBF and the raw neighbour four back, adds the raw key
                            // byte. This case uses no S box entry.
                            case 0xA2: bytes[i] = cBox[cBox[(byte)((current - 0xBF - this.TryGetByte(i, i-4, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // The first raw key byte is added and the second subtracted, so equal
                            // draws leave current - 0x60 + neighbour.
                            case 0xA3: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() - 0x60 + this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]; break;
                            // Adds the fixed entry sBox[0x54], the raw neighbour one back and the
                            // raw key byte. The sum carries T.
                            case 0xA4: bytes[i] = cBox[cBox[(byte)((current + sBox[0x54] + this.TryGetByte(i, i-1, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts the fixed entry sBox[0xF7], adds the neighbour entry and
                            // the fixed entry sBox[0x55], subtracts the key entry. The net shift
                            // is 0.
                            case 0xA5: bytes[i] = cBox[(byte)((current - sBox[0xF7] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[0x55] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds 0xA1, subtracts the raw neighbour three back and the raw key
                            // byte. This case uses no S box entry.
                            case 0xA6: bytes[i] = cBox[(byte)((current + 0xA1 - this.TryGetByte(i, i-3, bytesToEncode) - this.keyCode.GetNextByte()))]; break;
                            // Adds the fixed entry sBox[0x2A], the neighbour entry one back and
                            // the raw key byte. The sum carries 2T.
                            case 0xA7: bytes[i] = cBox[cBox[(byte)((current + sBox[0x2A] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts the fixed entry sBox[0x5B], the raw neighbour and 0xA3,
                            // and adds the raw key byte. The net shift is -T.
                            case 0xA8: bytes[i] = cBox[cBox[(byte)((current - sBox[0x5B] - this.TryGetByte(i, i-3, bytesToEncode) - 0xA3 + this.keyCode.GetNextByte()))]]; break;
                            // The first raw key byte is subtracted and the second added, so equal
                            // draws leave current - 0x35 - neighbour.
                            case 0xA9: bytes[i] = cBox[cBox[(byte)((current - this.keyCode.GetNextByte() - 0x35 - this.TryGetByte(i, i-3, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Subtracting 0xFE equals adding 2. The raw neighbour four back is
                            // subtracted, and a fixed entry and the raw key byte are added.
                            case 0xAA: bytes[i] = cBox[cBox[(byte)((current - 0xFE - this.TryGetByte(i, i-4, bytesToEncode) + sBox[0x37] + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts the fixed entry sBox[0x92] and the raw neighbour two back,
                            // adds the raw key byte. The net shift is -T.
                            case 0xAB: bytes[i] = cBox[cBox[(byte)((current - sBox[0x92] - this.TryGetByte(i, i-2, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts the fixed entry sBox[0x74], adds the raw neighbour, adds
                            // the fixed entry sBox[0x56] and subtracts the raw key byte. T
                            // cancels.
                            case 0xAC: bytes[i] = cBox[(byte)((current - sBox[0x74] + this.TryGetByte(i, i-1, bytesToEncode) + sBox[0x56] - this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x95, the raw neighbour, the fixed entry sBox[0xBB] and
                            // the key entry. The sum carries -2T.
                            case 0xAD: bytes[i] = cBox[cBox[(byte)((current - 0x95 - this.TryGetByte(i, i-1, bytesToEncode) - sBox[0xBB] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts 0xD8, adds the raw neighbour four back and the key entry.
                            // At i = 4 the neighbour is array[3].
                            case 0xAE: bytes[i] = cBox[cBox[(byte)((current - 0xD8 + this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds 0xA5, subtracts the raw neighbour two back, adds the raw key
                            // byte. This case uses no S box entry.
                            case 0xAF: bytes[i] = cBox[cBox[(byte)((current + 0xA5 - this.TryGetByte(i, i-2, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // The first raw key byte is added and the second subtracted, around a
                            // subtracted fixed entry and an added neighbour entry, so T cancels.
                            case 0xB0: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() - sBox[0xB8] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // Subtracts the fixed entry sBox[0x5F], adds the neighbour entry and
                            // subtracts the key entry. The net shift is -T.
                            case 0xB1: bytes[i] = cBox[(byte)((current - sBox[0x5F] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts the fixed entry sBox[0xAD], adds the neighbour entry and
                            // 0x5F, subtracts the key entry. The same fixed entry is subtracted in
                            // case 0xB5.
                            case 0xB2: bytes[i] = cBox[cBox[(byte)((current - sBox[0xAD] + sBox[this.TryGetByte(i, i-3, bytesToEncode)] + 0x5F - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts 0x4A, the neighbour entry one back and the key entry. The
                            // sum carries -2T.
                            case 0xB3: bytes[i] = cBox[cBox[(byte)((current - 0x4A - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Both raw key bytes are subtracted, around 0xD7 added and the raw
                            // neighbour four back subtracted.
                            case 0xB4: bytes[i] = cBox[cBox[(byte)((current - this.keyCode.GetNextByte() + 0xD7 - this.TryGetByte(i, i-4, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Adds 0x59 and the neighbour entry three back, subtracts the fixed
                            // entry sBox[0xAD] and the raw key byte. T cancels.
                            case 0xB5: bytes[i] = cBox[(byte)((current + 0x59 + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[0xAD] - this.keyCode.GetNextByte()))]; break;
                            // Adds two fixed entries and the key entry and subtracts the raw
                            // neighbour three back. The sum carries 3T.
                            case 0xB6: bytes[i] = cBox[(byte)((current + sBox[0x06] - this.TryGetByte(i, i-3, bytesToEncode) + sBox[0xA4] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // A key entry is added, the fixed entry sBox[0xB8] added, the raw
                            // neighbour subtracted, and a second key entry subtracted. The net
                            // shift is +T.
                            case 0xB7: bytes[i] = cBox[cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] + sBox[0xB8] - this.TryGetByte(i, i-4, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds 0x7E, the neighbour entry two back and the key entry. The sum
                            // carries 2T before two cBox lookups.
                            case 0xB8: bytes[i] = cBox[cBox[(byte)((current + 0x7E + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds the fixed entry sBox[0xF4] and the raw neighbour four back,
                            // subtracts 0x95 and the key entry. T cancels.
                            case 0xB9: bytes[i] = cBox[cBox[(byte)((current + sBox[0xF4] + this.TryGetByte(i, i-4, bytesToEncode) - 0x95 - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds 0x37 and the neighbour entry one back, subtracts the key entry.
                            // T cancels before two cBox lookups.
                            case 0xBA: bytes[i] = cBox[cBox[(byte)((current + 0x37 + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds the fixed entry sBox[0xD0] and the neighbour entry four back,
                            // subtracts the raw key byte. The sum carries 2T.
                            case 0xBB: bytes[i] = cBox[(byte)((current + sBox[0xD0] + sBox[this.TryGetByte(i, i-4, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // Subtracts the fixed entry sBox[0x6D] and the neighbour entry, adds
                            // 0xA4, subtracts the key entry. The sum carries -3T.
                            case 0xBC: bytes[i] = cBox[(byte)((current - sBox[0x6D] - sBox[this.TryGetByte(i, i-1, bytesToEncode)] + 0xA4 - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds 0x42 and the neighbour entry one back, subtracts the key entry.
                            // T cancels before two cBox lookups.
                            case 0xBD: bytes[i] = cBox[cBox[(byte)((current + 0x42 + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracting 0xE0 equals adding 0x20. The neighbour entry and the key
                            // entry are also subtracted, so the sum carries -2T.
                            case 0xBE: bytes[i] = cBox[(byte)((current - 0xE0 - sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x54, adds the neighbour entry four back and the raw key
                            // byte. The sum carries T.
                            case 0xBF: bytes[i] = cBox[(byte)((current - 0x54 + sBox[this.TryGetByte(i, i-4, bytesToEncode)] + this.keyCode.GetNextByte()))]; break;
                            // Adds the fixed entry sBox[0x53], subtracts the neighbour entry and
                            // adds the raw key byte. T cancels.
                            case 0xC0: bytes[i] = cBox[cBox[(byte)((current + sBox[0x53] - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + this.keyCode.GetNextByte()))]]; break;
                            // Both raw key bytes are added, around the added fixed entry
                            // sBox[0x4A] and the subtracted raw neighbour one back.
                            case 0xC1: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() + sBox[0x4A] - this.TryGetByte(i, i-1, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Subtracts the fixed entry sBox[0xE9], adds the raw neighbour, 0x56
                            // and the key entry. T cancels.
                            case 0xC2: bytes[i] = cBox[cBox[(byte)((current - sBox[0xE9] + this.TryGetByte(i, i-4, bytesToEncode) + 0x56 + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds the fixed entry sBox[0xBB], subtracts the neighbour entry four
                            // back and the raw key byte. T cancels.
                            case 0xC3: bytes[i] = cBox[(byte)((current + sBox[0xBB] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // Subtracts the fixed entry sBox[0xE7] and the raw neighbour, adds the
                            // fixed entry sBox[0x50], subtracts the raw key byte. T cancels.
                            case 0xC4: bytes[i] = cBox[cBox[(byte)((current - sBox[0xE7] - this.TryGetByte(i, i-3, bytesToEncode) + sBox[0x50] - this.keyCode.GetNextByte()))]]; break;
                            // A key entry is added, 0x2A and the raw neighbour three back added,
                            // and the raw second key byte subtracted.
                            case 0xC5: bytes[i] = cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] + 0x2A + this.TryGetByte(i, i-3, bytesToEncode) - this.keyCode.GetNextByte()))]; break;
                            // Adds 0x50, subtracts the neighbour entry one back and the key entry.
                            // The sum carries -2T.
                            case 0xC6: bytes[i] = cBox[(byte)((current + 0x50 - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts the fixed entry sBox[0x8C], adds the neighbour entry,
                            // subtracts the raw key byte. T cancels.
                            case 0xC7: bytes[i] = cBox[(byte)((current - sBox[0x8C] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // Adds 0x0F, subtracts the raw neighbour three back, adds the raw key
                            // byte. This case uses no S box entry.
                            case 0xC8: bytes[i] = cBox[(byte)((current + 0x0F - this.TryGetByte(i, i-3, bytesToEncode) + this.keyCode.GetNextByte()))]; break;
                            // 0x6A - 0xAC nets to -0x42. The neighbour entry and the key entry are
                            // also subtracted, before two cBox lookups.
                            case 0xC9: bytes[i] = cBox[cBox[(byte)((current + 0x6A - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - 0xAC - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts the fixed entry sBox[0xDF], adds the raw neighbour one
                            // back and the key entry. T cancels.
                            case 0xCA: bytes[i] = cBox[(byte)((current - sBox[0xDF] + this.TryGetByte(i, i-1, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds 0xEA, subtracts the raw neighbour one back and the raw key
                            // byte. This case uses no S box entry.
                            case 0xCB: bytes[i] = cBox[cBox[(byte)((current + 0xEA - this.TryGetByte(i, i-1, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Adds 0xB1 and the neighbour entry four back, subtracts the fixed
                            // entry sBox[0x8E], adds the key entry. The net shift is +T.
                            case 0xCC: bytes[i] = cBox[(byte)((current + 0xB1 + sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[0x8E] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // A key entry is added, 0x7F and the raw neighbour subtracted, and a
                            // second key entry subtracted. Equal draws cancel the entries.
                            case 0xCD: bytes[i] = cBox[cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] - 0x7F - this.TryGetByte(i, i-4, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts the fixed entry sBox[0x3F], adds the raw neighbour three
                            // back, subtracts the key entry. The sum carries -2T.
                            case 0xCE: bytes[i] = cBox[(byte)((current - sBox[0x3F] + this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds a fixed entry, the neighbour entry four back and the key entry.
                            // The sum carries 3T.
                            case 0xCF: bytes[i] = cBox[(byte)((current + sBox[0x40] + sBox[this.TryGetByte(i, i-4, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x25, adds the raw neighbour, subtracts the fixed entry
                            // sBox[0xCF] and adds the key entry. T cancels.
                            case 0xD0: bytes[i] = cBox[cBox[(byte)((current - 0x25 + this.TryGetByte(i, i-4, bytesToEncode) - sBox[0xCF] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts the fixed entry sBox[0x70], adds the raw neighbour two
                            // back, subtracts the key entry. The sum carries -2T.
                            case 0xD1: bytes[i] = cBox[cBox[(byte)((current - sBox[0x70] + this.TryGetByte(i, i-2, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds the fixed entry sBox[0xD3] and the raw neighbour two back,
                            // subtracts the raw key byte. The sum carries T.
                            case 0xD2: bytes[i] = cBox[cBox[(byte)((current + sBox[0xD3] + this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Adds 0x4D, subtracts the raw neighbour, the fixed entry sBox[0xA8]
                            // and the key entry. The sum carries -2T.
                            case 0xD3: bytes[i] = cBox[cBox[(byte)((current + 0x4D - this.TryGetByte(i, i-3, bytesToEncode) - sBox[0xA8] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // -0xA4 - 0x4C = -0xF0, which is +0x10 modulo 256. The neighbour entry
                            // is added and the raw key byte subtracted.
                            case 0xD4: bytes[i] = cBox[(byte)((current - 0xA4 + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - 0x4C - this.keyCode.GetNextByte()))]; break;
                            // Adds the fixed entry sBox[0x35], subtracts the raw neighbour one
                            // back, adds the raw key byte. The sum carries T.
                            case 0xD5: bytes[i] = cBox[cBox[(byte)((current + sBox[0x35] - this.TryGetByte(i, i-1, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // A key entry is subtracted, a fixed entry added, the raw neighbour
                            // subtracted, and a second key entry added.
                            case 0xD6: bytes[i] = cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] + sBox[0xAE] - this.TryGetByte(i, i-3, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x06, adds the raw neighbour four back, subtracts the
                            // fixed entry sBox[0xBD] and adds the key entry.
                            case 0xD7: bytes[i] = cBox[(byte)((current - 0x06 + this.TryGetByte(i, i-4, bytesToEncode) - sBox[0xBD] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // A key entry is subtracted, the fixed entry sBox[0x70] subtracted,
                            // the neighbour entry added, and the raw second key byte subtracted.
                            case 0xD8: bytes[i] = cBox[cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] - sBox[0x70] + sBox[this.TryGetByte(i, i-4, bytesToEncode)] - this.keyCode.GetNextByte()))]]; break;
                            // Adds the fixed entry sBox[0x86] and subtracts the neighbour entry
                            // and the key entry. The net shift is -T.
                            case 0xD9: bytes[i] = cBox[cBox[(byte)((current + sBox[0x86] - sBox[this.TryGetByte(i, i-2, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // A key entry is added, 0x9D subtracted, the neighbour entry added,
                            // and a second key entry subtracted. The net shift is +T.
                            case 0xDA: bytes[i] = cBox[cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] - 0x9D + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // -0x54 - 0x42 = -0x96, which is +0x6A modulo 256. The raw neighbour
                            // four back and the raw key byte are also subtracted.
                            case 0xDB: bytes[i] = cBox[cBox[(byte)((current - 0x54 - this.TryGetByte(i, i-4, bytesToEncode) - 0x42 - this.keyCode.GetNextByte()))]]; break;
                            // Subtracting 0xF2 equals adding 0x0E. The neighbour entry four back
                            // and the key entry are added, so the sum carries 2T.
                            case 0xDC: bytes[i] = cBox[(byte)((current - 0xF2 + sBox[this.TryGetByte(i, i-4, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts the fixed entry sBox[0x22] and the raw neighbour one back,
                            // adds the raw key byte. The sum carries -T.
                            case 0xDD: bytes[i] = cBox[cBox[(byte)((current - sBox[0x22] - this.TryGetByte(i, i-1, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Adds the fixed entry sBox[0x42], subtracts the raw neighbour, adds
                            // 0xF1 and the key entry. The sum carries 2T.
                            case 0xDE: bytes[i] = cBox[cBox[(byte)((current + sBox[0x42] - this.TryGetByte(i, i-3, bytesToEncode) + 0xF1 + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // A key entry is added, a fixed entry and the raw neighbour
                            // subtracted, and the raw second key byte subtracted. T cancels.
                            case 0xDF: bytes[i] = cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] - sBox[0xA9] - this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x2C, adds the raw neighbour four back, subtracts the key
                            // entry. The sum carries -T.
                            case 0xE0: bytes[i] = cBox[cBox[(byte)((current - 0x2C + this.TryGetByte(i, i-4, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds 0x95, the neighbour entry two back, the fixed entry sBox[0x13]
                            // and the key entry. The sum carries 3T.
                            case 0xE1: bytes[i] = cBox[(byte)((current + 0x95 + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[0x13] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds the fixed entry sBox[0x02], subtracts the neighbour entry one
                            // back and the raw key byte. T cancels.
                            case 0xE2: bytes[i] = cBox[(byte)((current + sBox[0x02] - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // 0x7E + 0x7F = 0xFD, which equals subtracting 3. The neighbour entry
                            // and the key entry are subtracted.
                            case 0xE3: bytes[i] = cBox[(byte)((current + 0x7E - sBox[this.TryGetByte(i, i-1, bytesToEncode)] + 0x7F - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x43, the neighbour entry four back and the fixed entry
                            // sBox[0xC4], adds the raw key byte. The sum carries -2T.
                            case 0xE4: bytes[i] = cBox[cBox[(byte)((current - 0x43 - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[0xC4] + this.keyCode.GetNextByte()))]]; break;
                            // A key entry is subtracted, a fixed and a neighbour entry added, and
                            // the raw second key byte added. The net shift is +T.
                            case 0xE5: bytes[i] = cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] + sBox[0x98] + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + this.keyCode.GetNextByte()))]; break;
                            // Subtracting 0xE4 equals adding 0x1C. The neighbour entry is added,
                            // the fixed entry sBox[0x0B] and the raw key byte subtracted.
                            case 0xE6: bytes[i] = cBox[(byte)((current - 0xE4 + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[0x0B] - this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x05, the neighbour entry one back and the key entry. The
                            // sum carries -2T before two cBox lookups.
                            case 0xE7: bytes[i] = cBox[cBox[(byte)((current - 0x05 - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // The raw key byte is added, a fixed and a neighbour entry subtracted,
                            // and a second key entry added. The net shift is -T.
                            case 0xE8: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() - sBox[0x61] - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Every term is subtracted through sBox: fixed, neighbour four back
                            // and key. The sum carries -3T.
                            case 0xE9: bytes[i] = cBox[(byte)((current - sBox[0xCE] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds 0x1B, subtracts the raw neighbour four back, adds the key
                            // entry. The sum carries T.
                            case 0xEA: bytes[i] = cBox[cBox[(byte)((current + 0x1B - this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // A key entry is added, a fixed entry subtracted, a neighbour entry
                            // added and the raw second key byte subtracted. The net shift is +T.
                            case 0xEB: bytes[i] = cBox[(byte)((current + sBox[this.keyCode.GetNextByte()] - sBox[0x71] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // 0x6B + 0x37 = 0xA2. The raw neighbour two back and the key entry are
                            // subtracted.
                            case 0xEC: bytes[i] = cBox[(byte)((current + 0x6B - this.TryGetByte(i, i-2, bytesToEncode) + 0x37 - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Subtracts 0x5A and the raw neighbour three back, adds the raw key
                            // byte. This case uses no S box entry.
                            case 0xED: bytes[i] = cBox[cBox[(byte)((current - 0x5A - this.TryGetByte(i, i-3, bytesToEncode) + this.keyCode.GetNextByte()))]]; break;
                            // Every term is subtracted through sBox: the fixed entry sBox[0x7F],
                            // the neighbour four back and the key. The sum carries -3T.
                            case 0xEE: bytes[i] = cBox[(byte)((current - sBox[0x7F] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // 0xCA + 0xD4 = 0x19E, which contributes 0x9E. The neighbour entry is
                            // added and the raw key byte subtracted.
                            case 0xEF: bytes[i] = cBox[cBox[(byte)((current + 0xCA + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + 0xD4 - this.keyCode.GetNextByte()))]]; break;
                            // The raw key byte is added, a fixed entry added, a neighbour entry
                            // subtracted and a second key entry subtracted.
                            case 0xF0: bytes[i] = cBox[cBox[(byte)((current + this.keyCode.GetNextByte() + sBox[0x43] - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds the fixed entry sBox[0xB3] and the raw neighbour four back,
                            // subtracts the raw key byte. The sum carries T.
                            case 0xF1: bytes[i] = cBox[cBox[(byte)((current + sBox[0xB3] + this.TryGetByte(i, i-4, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Subtracts the fixed entry sBox[0x28], adds the neighbour entry one
                            // back and the key entry. The net shift is +T.
                            case 0xF2: bytes[i] = cBox[(byte)((current - sBox[0x28] + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // A key entry is subtracted, a fixed entry subtracted, the raw
                            // neighbour added and the raw second key byte subtracted.
                            case 0xF3: bytes[i] = cBox[(byte)((current - sBox[this.keyCode.GetNextByte()] - sBox[0xFB] + this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x68 and the raw neighbour two back, adds the key entry.
                            // The sum carries T.
                            case 0xF4: bytes[i] = cBox[cBox[(byte)((current - 0x68 - this.TryGetByte(i, i-2, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Subtracts the fixed entry sBox[0x8E], adds the raw neighbour four
                            // back and the key entry. T cancels.
                            case 0xF5: bytes[i] = cBox[(byte)((current - sBox[0x8E] + this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()]))]; break;
                            // The raw key byte is added, 0xA6 and the neighbour entry added, and a
                            // second key entry added. The sum carries 2T.
                            case 0xF6: bytes[i] = cBox[(byte)((current + this.keyCode.GetNextByte() + 0xA6 + sBox[this.TryGetByte(i, i-3, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds the fixed entry sBox[0xD3], subtracts the neighbour entry two
                            // back and the raw key byte. T cancels.
                            case 0xF7: bytes[i] = cBox[(byte)((current + sBox[0xD3] - sBox[this.TryGetByte(i, i-2, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // Subtracts the fixed entry sBox[0x99], adds the neighbour entry three
                            // back, subtracts the raw key byte. T cancels.
                            case 0xF8: bytes[i] = cBox[(byte)((current - sBox[0x99] + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - this.keyCode.GetNextByte()))]; break;
                            // Subtracts 0x20 and the raw neighbour four back, adds the raw key
                            // byte. This case uses no S box entry.
                            case 0xF9: bytes[i] = cBox[(byte)((current - 0x20 - this.TryGetByte(i, i-4, bytesToEncode) + this.keyCode.GetNextByte()))]; break;
                            // Subtracts the fixed entry sBox[0x3B], adds the neighbour entry and
                            // the fixed entry sBox[0x97], subtracts the key entry. The net shift
                            // is 0.
                            case 0xFA: bytes[i] = cBox[(byte)((current - sBox[0x3B] + sBox[this.TryGetByte(i, i-4, bytesToEncode)] + sBox[0x97] - sBox[this.keyCode.GetNextByte()]))]; break;
                            // Adds 0x9B and the raw neighbour two back, subtracts the key entry.
                            // The sum carries -T.
                            case 0xFB: bytes[i] = cBox[cBox[(byte)((current + 0x9B + this.TryGetByte(i, i-2, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // Adds the fixed entry sBox[0x31], subtracts the raw neighbour two
                            // back and the key entry. T cancels.
                            case 0xFC: bytes[i] = cBox[(byte)((current + sBox[0x31] - this.TryGetByte(i, i-2, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]; break;
                            // The first raw key byte is subtracted and the second subtracted too,
                            // around an added fixed entry and an added raw neighbour.
                            case 0xFD: bytes[i] = cBox[cBox[(byte)((current - this.keyCode.GetNextByte() + sBox[0x53] + this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte()))]]; break;
                            // Adds the fixed entry sBox[0xD3] and the raw neighbour one back,
                            // subtracts the key entry. T cancels.
                            case 0xFE: bytes[i] = cBox[cBox[(byte)((current + sBox[0xD3] + this.TryGetByte(i, i-1, bytesToEncode) - sBox[this.keyCode.GetNextByte()]))]]; break;
                            // 0xD7 + 0x0A = 0xE1. This is the last case: the table lists every
                            // byte value from 0x00 to 0xFF, so the switch needs no default.
                            case 0xFF: bytes[i] = cBox[(byte)((current + 0xD7 + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + 0x0A - this.keyCode.GetNextByte()))]; break;
                        }
                        // Every High case ends here with two S box lookups on its result. For
                        // example, if sBox[0x40] is 0x91 and sBox[0x91] is 0x12, a case result of
                        // 0x40 becomes 0x12. current already holds the input byte, so this step
                        // does not affect the next selector.
                        bytes[i] = sBox[sBox[bytes[i]]];
                        // Ends the High section. The loop body has nothing after the switch, so
                        // this moves on to the next position.
                        continue;
                    // Medium: the chained selector itself is the case label. Cases may use cBox, a
                    // neighbour or a key draw, and some use none; 0x0F only subtracts a constant.
                    // sBox is applied twice at the end.
                    case SecurityLevel.Medium:
                        // Same chaining as High: the next key byte plus the previous input byte,
                        // modulo 256. It is 0 plus the key byte for the first position.
                        nextByte = (byte)(this.keyCode.GetNextByte() + current);
                        // Taken before bytes[i] changes, so it is this position's input byte and
                        // becomes the previous byte for the next selector.
                        current = bytes[i];

                        // Unlike High, there is no S box lookup on the selector, so the case
                        // depends only on the key byte and the previous input byte.
                        switch (nextByte)
                        {
                            // At i = 3 the index i - 3 is 0, so the neighbour is array[2]; at i =
                            // 4 it is array[1]. The result is current + sBox[neighbour] + v.
                            case 0x00: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-3, bytesToEncode)])]; break;
                            // Cases 0x01, 0x15 and 0x7A compute the same value. Different
                            // selectors can lead to the same transform in this table.
                            case 0x01: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // No cBox here, so the cBox key byte does not enter. The raw sum
                            // changes further only through the two final S box lookups.
                            case 0x02: bytes[i] = (byte)(current - sBox[0xAC] + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Draws a key byte after TryGetByte. At i = 0, TryGetByte draws first,
                            // so this position consumes three key bytes in total, including the
                            // selector.
                            case 0x03: bytes[i] = (byte)(current + this.TryGetByte(i, i-3, bytesToEncode) - this.keyCode.GetNextByte()); break;
                            // Subtracts two entries, the fixed sBox[0x34] and the neighbour two
                            // back, so the sum carries -2T before cBox.
                            case 0x04: bytes[i] = cBox[(byte)(current - sBox[0x34] - sBox[this.TryGetByte(i, i-2, bytesToEncode)])]; break;
                            // No neighbour and no key draw. The index is current - 8, so current
                            // 0x03 gives 0xFB, and the result is 0xFB + v.
                            case 0x05: bytes[i] = cBox[(byte)(current - 0x08)]; break;
                            // Subtracts a fixed entry and the neighbour entry one back, with no
                            // cBox. The sum carries -2T.
                            case 0x06: bytes[i] = (byte)(current - sBox[0x41] - sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            // current + 0x90 through cBox; with current 0x80 the index is 0x10.
                            case 0x07: bytes[i] = cBox[(byte)(current + 0x90)]; break;
                            // Subtracts the fixed entry sBox[0xF6] and the neighbour entry four
                            // back, with no cBox.
                            case 0x08: bytes[i] = (byte)(current - sBox[0xF6] - sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Cases 0x09 and 0x55 compute the same value: current plus the fixed
                            // entry sBox[0xF1] through cBox.
                            case 0x09: bytes[i] = cBox[(byte)(current + sBox[0xF1])]; break;
                            // Subtracts 0x7E and the neighbour entry four back, then cBox. With
                            // current 0x7E and entry 0x00, the result is v.
                            case 0x0A: bytes[i] = cBox[(byte)(current - 0x7E - sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // Subtracts a fixed entry and the raw neighbour four back, with no
                            // cBox, so the result carries -T.
                            case 0x0B: bytes[i] = (byte)(current - sBox[0x0C] - this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Adds 0x3C and the neighbour entry two back, with no cBox. At i = 2
                            // the neighbour is array[1].
                            case 0x0C: bytes[i] = (byte)(current + 0x3C + sBox[this.TryGetByte(i, i-2, bytesToEncode)]); break;
                            // Subtracts the fixed entry sBox[0x36] and adds the raw neighbour two
                            // back, then cBox.
                            case 0x0D: bytes[i] = cBox[(byte)(current - sBox[0x36] + this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            // Adds 0xB9 and the raw neighbour two back, then cBox. With both at
                            // zero, the index is 0xB9.
                            case 0x0E: bytes[i] = cBox[(byte)(current + 0xB9 + this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            // Subtracting 0xDB equals adding 0x25: current 0x00 becomes 0x25
                            // before the final S box lookups.
                            case 0x0F: bytes[i] = (byte)(current - 0xDB); break;
                            // Subtracts the neighbour entry one back and a raw key byte. At i = 0
                            // both of these are key draws, in that order.
                            case 0x10: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte()); break;
                            // Subtracts 0xDC and the raw neighbour four back, then cBox. -0xDC
                            // equals +0x24.
                            case 0x11: bytes[i] = cBox[(byte)(current - 0xDC - this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Subtracts one fixed entry only, so the value carries -T and no cBox
                            // shift.
                            case 0x12: bytes[i] = (byte)(current - sBox[0xE7]); break;
                            // current - 0x50: 0x10 becomes 0xC0.
                            case 0x13: bytes[i] = (byte)(current - 0x50); break;
                            // Adds the neighbour entry two back, with no cBox.
                            case 0x14: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-2, bytesToEncode)]); break;
                            case 0x15: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // Cases 0x16, 0x1C, 0x87, 0xC3 and 0xED compute the same value,
                            // current minus the raw neighbour three back. At i = 3 that neighbour
                            // is array[2].
                            case 0x16: bytes[i] = (byte)(current - this.TryGetByte(i, i-3, bytesToEncode)); break;
                            case 0x17: bytes[i] = cBox[(byte)(current + 0xD2)]; break;
                            case 0x18: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-1, bytesToEncode))]; break;
                            // Subtracting 0xCD equals adding 0x33, so with neighbour 0x00 current
                            // 0xCD becomes 0x00.
                            case 0x19: bytes[i] = (byte)(current - 0xCD + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Adds 0x59 and subtracts the neighbour entry four back, with no cBox.
                            case 0x1A: bytes[i] = (byte)(current + 0x59 - sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Subtracting 0x5D and adding the neighbour entry two back; with that
                            // entry 0x5D the value stays current.
                            case 0x1B: bytes[i] = (byte)(current - 0x5D + sBox[this.TryGetByte(i, i-2, bytesToEncode)]); break;
                            case 0x1C: bytes[i] = (byte)(current - this.TryGetByte(i, i-3, bytesToEncode)); break;
                            // Subtracting 0xA5 equals adding 0x5B: 0xA5 becomes 0x00.
                            case 0x1D: bytes[i] = (byte)(current - 0xA5); break;
                            // Subtracts the raw neighbour two back and a key entry before cBox. At
                            // i = 0 the neighbour is itself a key draw, taken before the sBox
                            // draw.
                            case 0x1E: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-2, bytesToEncode) - sBox[this.keyCode.GetNextByte()])]; break;
                            // Subtracts the raw neighbour three back, then cBox.
                            case 0x1F: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-3, bytesToEncode))]; break;
                            // Cases 0x20, 0x36 and 0xEB all subtract the raw neighbour four back
                            // with no cBox.
                            case 0x20: bytes[i] = (byte)(current - this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Adds the raw neighbour four back and a raw key byte, then cBox.
                            case 0x21: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-4, bytesToEncode) + this.keyCode.GetNextByte())]; break;
                            // Adds the raw neighbour one back, then cBox. At i = 0 that neighbour
                            // is a key draw.
                            case 0x22: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-1, bytesToEncode))]; break;
                            // Subtracts the neighbour entry and a key entry, then cBox, so the sum
                            // carries -2T.
                            case 0x23: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()])]; break;
                            // Subtracts the raw neighbour one back and a raw key byte, with no
                            // cBox.
                            case 0x24: bytes[i] = (byte)(current - this.TryGetByte(i, i-1, bytesToEncode) - this.keyCode.GetNextByte()); break;
                            // Cases 0x25, 0x28, 0x6B and 0x70 compute the same value: current plus
                            // the neighbour entry four back, with no cBox.
                            case 0x25: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Adds 0xED and subtracts the neighbour entry one back. 0xED equals
                            // -0x13.
                            case 0x26: bytes[i] = (byte)(current + 0xED - sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            // current + 0x18: 0xF0 becomes 0x08 after wrapping.
                            case 0x27: bytes[i] = (byte)(current + 0x18); break;
                            case 0x28: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Adds 0x67 and the neighbour entry four back, then cBox.
                            case 0x29: bytes[i] = cBox[(byte)(current + 0x67 + sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // Subtracts the neighbour entry four back and a key entry, with no
                            // cBox, so the sum carries -2T.
                            case 0x2A: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]); break;
                            // Subtracts the neighbour entry four back and a raw key byte.
                            case 0x2B: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)] - this.keyCode.GetNextByte()); break;
                            // Subtracts the raw neighbour one back and adds a raw key byte, then
                            // cBox.
                            case 0x2C: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-1, bytesToEncode) + this.keyCode.GetNextByte())]; break;
                            // Subtracts the neighbour entry four back, then cBox.
                            case 0x2D: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // Subtracts 0xA9 and adds the raw neighbour three back, then cBox.
                            // -0xA9 equals +0x57.
                            case 0x2E: bytes[i] = cBox[(byte)(current - 0xA9 + this.TryGetByte(i, i-3, bytesToEncode))]; break;
                            // Adds 0x18 and the raw neighbour four back, with no cBox.
                            case 0x2F: bytes[i] = (byte)(current + 0x18 + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Adds the fixed entry sBox[0x30] and subtracts the neighbour entry
                            // four back, so T cancels.
                            case 0x30: bytes[i] = (byte)(current + sBox[0x30] - sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Adds 0x20 and subtracts the neighbour entry one back.
                            case 0x31: bytes[i] = (byte)(current + 0x20 - sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            // Subtracts 0x7C and adds the raw neighbour four back.
                            case 0x32: bytes[i] = (byte)(current - 0x7C + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Subtracts 0x19 and adds the raw neighbour one back, then cBox.
                            case 0x33: bytes[i] = cBox[(byte)(current - 0x19 + this.TryGetByte(i, i-1, bytesToEncode))]; break;
                            // Adds a fixed entry and subtracts the neighbour entry two back, so T
                            // cancels.
                            case 0x34: bytes[i] = (byte)(current + sBox[0x26] - sBox[this.TryGetByte(i, i-2, bytesToEncode)]); break;
                            // Subtracts the neighbour entry four back, then cBox. Cases 0x2D,
                            // 0x35, 0x69, 0x86 and 0x94 compute the same value.
                            case 0x35: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            case 0x36: bytes[i] = (byte)(current - this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Cases 0x37 and 0xF1 both add the fixed entry sBox[0x21] with no
                            // cBox, so each shifts current by the same key-dependent amount.
                            case 0x37: bytes[i] = (byte)(current + sBox[0x21]); break;
                            // Adds 0xAA and the neighbour entry two back.
                            case 0x38: bytes[i] = (byte)(current + 0xAA + sBox[this.TryGetByte(i, i-2, bytesToEncode)]); break;
                            // Subtracts 0x33 and adds the raw neighbour one back, then cBox.
                            case 0x39: bytes[i] = cBox[(byte)(current - 0x33 + this.TryGetByte(i, i-1, bytesToEncode))]; break;
                            // Adds 0xB4 and the neighbour entry three back.
                            case 0x3A: bytes[i] = (byte)(current + 0xB4 + sBox[this.TryGetByte(i, i-3, bytesToEncode)]); break;
                            // Subtracts the fixed entry sBox[0xF8] and adds the neighbour entry,
                            // then cBox. T cancels.
                            case 0x3B: bytes[i] = cBox[(byte)(current - sBox[0xF8] + sBox[this.TryGetByte(i, i-1, bytesToEncode)])]; break;
                            // Adds a fixed entry and subtracts the raw neighbour two back, then
                            // cBox.
                            case 0x3C: bytes[i] = cBox[(byte)(current + sBox[0x22] - this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            // Subtracts the raw neighbour four back, then cBox. Cases 0x3D, 0x7F
                            // and 0xE6 compute the same value.
                            case 0x3D: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Adds the raw neighbour one back, then cBox. Case 0xC9 computes the
                            // same value.
                            case 0x3E: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-1, bytesToEncode))]; break;
                            // Subtracts one fixed entry, then cBox. No neighbour and no key draw
                            // are used.
                            case 0x3F: bytes[i] = cBox[(byte)(current - sBox[0xE9])]; break;
                            // Adds the fixed entry sBox[0x07] and the raw neighbour four back,
                            // then cBox.
                            case 0x40: bytes[i] = cBox[(byte)(current + sBox[0x07] + this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // current - 0x2C: 0x2C becomes 0x00.
                            case 0x41: bytes[i] = (byte)(current - 0x2C); break;
                            // Subtracts the fixed entry sBox[0x88] and adds the raw neighbour two
                            // back, then cBox.
                            case 0x42: bytes[i] = cBox[(byte)(current - sBox[0x88] + this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            // Cases 0x43 and 0x98 both add the fixed entry sBox[0x41] through
                            // cBox, with no neighbour.
                            case 0x43: bytes[i] = cBox[(byte)(current + sBox[0x41])]; break;
                            // Adds 0xD1 and the raw neighbour four back, then cBox.
                            case 0x44: bytes[i] = cBox[(byte)(current + 0xD1 + this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Adds the raw neighbour four back and a key entry, with no cBox.
                            case 0x45: bytes[i] = (byte)(current + this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()]); break;
                            // Subtracts the neighbour entry and adds a key entry, so T cancels.
                            case 0x46: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]); break;
                            // Subtracts the neighbour entry three back and a key entry, then cBox.
                            case 0x47: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()])]; break;
                            // Adds 0x10, then cBox, so the result is current + 0x10 + v.
                            case 0x48: bytes[i] = cBox[(byte)(current + 0x10)]; break;
                            // Subtracts 0x29 and adds the raw neighbour four back, then cBox.
                            case 0x49: bytes[i] = cBox[(byte)(current - 0x29 + this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Adds the raw neighbour one back and a raw key byte, then cBox. At i
                            // = 0 both are key draws.
                            case 0x4A: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-1, bytesToEncode) + this.keyCode.GetNextByte())]; break;
                            // Subtracts the neighbour entry two back, with no cBox.
                            case 0x4B: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-2, bytesToEncode)]); break;
                            // Adds 0x7C, then cBox.
                            case 0x4C: bytes[i] = cBox[(byte)(current + 0x7C)]; break;
                            // Subtracts the neighbour entry one back and a raw key byte.
                            case 0x4D: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte()); break;
                            // Adds the fixed entry sBox[0xE5], then cBox.
                            case 0x4E: bytes[i] = cBox[(byte)(current + sBox[0xE5])]; break;
                            // Adds the fixed entry sBox[0xDB] and the raw neighbour two back.
                            case 0x4F: bytes[i] = (byte)(current + sBox[0xDB] + this.TryGetByte(i, i-2, bytesToEncode)); break;
                            // Case 0x50 subtracts the key byte and case 0x51 adds it, with the
                            // same raw neighbour two back and cBox.
                            case 0x50: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-2, bytesToEncode) - this.keyCode.GetNextByte())]; break;
                            case 0x51: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-2, bytesToEncode) + this.keyCode.GetNextByte())]; break;
                            // Subtracts the fixed entry sBox[0x8B] and adds the neighbour entry
                            // two back, then cBox. T cancels.
                            case 0x52: bytes[i] = cBox[(byte)(current - sBox[0x8B] + sBox[this.TryGetByte(i, i-2, bytesToEncode)])]; break;
                            // Subtracts the raw neighbour three back and adds a raw key byte, then
                            // cBox.
                            case 0x53: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-3, bytesToEncode) + this.keyCode.GetNextByte())]; break;
                            // Subtracts 0xA8 and adds the raw neighbour two back, then cBox.
                            case 0x54: bytes[i] = cBox[(byte)(current - 0xA8 + this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            case 0x55: bytes[i] = cBox[(byte)(current + sBox[0xF1])]; break;
                            // Subtracts 0x91 and adds the raw neighbour one back.
                            case 0x56: bytes[i] = (byte)(current - 0x91 + this.TryGetByte(i, i-1, bytesToEncode)); break;
                            // Cases 0x57, 0x63 and 0xF8 compute the same value: current plus the
                            // raw neighbour one back, with no cBox.
                            case 0x57: bytes[i] = (byte)(current + this.TryGetByte(i, i-1, bytesToEncode)); break;
                            // Adds 0x52, then cBox.
                            case 0x58: bytes[i] = cBox[(byte)(current + 0x52)]; break;
                            // Subtracts the raw neighbour four back and adds a key entry.
                            case 0x59: bytes[i] = (byte)(current - this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()]); break;
                            // Subtracts the fixed entry sBox[0xC9] and adds the raw neighbour two
                            // back, then cBox.
                            case 0x5A: bytes[i] = cBox[(byte)(current - sBox[0xC9] + this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            // Adds the raw neighbour four back, then cBox. Cases 0xCB and 0xF4
                            // compute the same value.
                            case 0x5B: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Adds 0xDD and the raw neighbour four back, then cBox.
                            case 0x5C: bytes[i] = cBox[(byte)(current + 0xDD + this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Adds the neighbour entry three back, with no cBox.
                            case 0x5D: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-3, bytesToEncode)]); break;
                            // Adds the fixed entry sBox[0x99] and the raw neighbour four back.
                            case 0x5E: bytes[i] = (byte)(current + sBox[0x99] + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Subtracts the fixed entry sBox[0x29], then cBox.
                            case 0x5F: bytes[i] = cBox[(byte)(current - sBox[0x29])]; break;
                            // Adds the fixed entry sBox[0x73], then cBox.
                            case 0x60: bytes[i] = cBox[(byte)(current + sBox[0x73])]; break;
                            // Subtracts one fixed entry with no cBox, so only the key-dependent
                            // table value changes current here.
                            case 0x61: bytes[i] = (byte)(current - sBox[0x4D]); break;
                            // Cases 0x62 and 0x64 both subtract the raw neighbour two back, then
                            // cBox.
                            case 0x62: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            case 0x63: bytes[i] = (byte)(current + this.TryGetByte(i, i-1, bytesToEncode)); break;
                            case 0x64: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            // Subtracts the neighbour entry four back, with no cBox. Cases 0xD6
                            // and 0xEF compute the same value.
                            case 0x65: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Adds 0x78 and the raw neighbour four back, then cBox.
                            case 0x66: bytes[i] = cBox[(byte)(current + 0x78 + this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Subtracts the neighbour entry three back, then cBox.
                            case 0x67: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-3, bytesToEncode)])]; break;
                            // Case 0x68 subtracts 0x5A without cBox, while case 0x9A subtracts it
                            // and then adds v through cBox.
                            case 0x68: bytes[i] = (byte)(current - 0x5A); break;
                            case 0x69: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // Adds the fixed entry sBox[0xD3] and subtracts the raw neighbour
                            // three back.
                            case 0x6A: bytes[i] = (byte)(current + sBox[0xD3] - this.TryGetByte(i, i-3, bytesToEncode)); break;
                            case 0x6B: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Adds the raw neighbour two back, then cBox. Cases 0x97 and 0xE5
                            // compute the same value.
                            case 0x6C: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            // Subtracts the neighbour entry one back. Case 0xBD computes the same
                            // value.
                            case 0x6D: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            // current - 0x2B: 0x2B becomes 0x00.
                            case 0x6E: bytes[i] = (byte)(current - 0x2B); break;
                            // Subtracts the fixed entry sBox[0x60].
                            case 0x6F: bytes[i] = (byte)(current - sBox[0x60]); break;
                            case 0x70: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Adds the neighbour entry one back and a raw key byte.
                            case 0x71: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + this.keyCode.GetNextByte()); break;
                            // Adds the fixed entry sBox[0x4B].
                            case 0x72: bytes[i] = (byte)(current + sBox[0x4B]); break;
                            // Subtracts the neighbour entry three back and adds a raw key byte.
                            case 0x73: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-3, bytesToEncode)] + this.keyCode.GetNextByte()); break;
                            // Adds 0xE4 and subtracts the raw neighbour three back, then cBox.
                            // 0xE4 equals -0x1C.
                            case 0x74: bytes[i] = cBox[(byte)(current + 0xE4 - this.TryGetByte(i, i-3, bytesToEncode))]; break;
                            // Adds the neighbour entry three back and a raw key byte. Case 0xA5
                            // computes the same value.
                            case 0x75: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-3, bytesToEncode)] + this.keyCode.GetNextByte()); break;
                            // Adds the neighbour entry one back. Case 0xC2 computes the same
                            // value.
                            case 0x76: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            // Adds 0xC0 and the neighbour entry four back, then cBox.
                            case 0x77: bytes[i] = cBox[(byte)(current + 0xC0 + sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // Subtracts the fixed entry sBox[0x87] and adds the neighbour entry,
                            // so T cancels.
                            case 0x78: bytes[i] = (byte)(current - sBox[0x87] + sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            // Subtracts the raw neighbour one back and adds a key entry.
                            case 0x79: bytes[i] = (byte)(current - this.TryGetByte(i, i-1, bytesToEncode) + sBox[this.keyCode.GetNextByte()]); break;
                            case 0x7A: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // Adds 0x3D and subtracts the raw neighbour three back, then cBox.
                            case 0x7B: bytes[i] = cBox[(byte)(current + 0x3D - this.TryGetByte(i, i-3, bytesToEncode))]; break;
                            // Adding 0xFA equals subtracting 6, and the neighbour entry four back
                            // is subtracted too.
                            case 0x7C: bytes[i] = (byte)(current + 0xFA - sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Adds the fixed entry sBox[0x85] and the raw neighbour one back.
                            case 0x7D: bytes[i] = (byte)(current + sBox[0x85] + this.TryGetByte(i, i-1, bytesToEncode)); break;
                            // Adds the neighbour entry three back and a raw key byte, then cBox.
                            case 0x7E: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-3, bytesToEncode)] + this.keyCode.GetNextByte())]; break;
                            case 0x7F: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Adds the fixed entry sBox[0x12], then cBox.
                            case 0x80: bytes[i] = cBox[(byte)(current + sBox[0x12])]; break;
                            // Subtracting 0xFB equals adding 5, and the raw neighbour four back is
                            // subtracted.
                            case 0x81: bytes[i] = (byte)(current - 0xFB - this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Adds a fixed entry and subtracts the raw neighbour one back.
                            case 0x82: bytes[i] = (byte)(current + sBox[0x37] - this.TryGetByte(i, i-1, bytesToEncode)); break;
                            // Subtracts a fixed entry and adds the neighbour entry three back,
                            // then cBox. T cancels.
                            case 0x83: bytes[i] = cBox[(byte)(current - sBox[0x6D] + sBox[this.TryGetByte(i, i-3, bytesToEncode)])]; break;
                            // Adds the neighbour entry one back and a key entry, then cBox. The
                            // sum carries 2T.
                            case 0x84: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[this.keyCode.GetNextByte()])]; break;
                            // Subtracts a fixed entry and adds the raw neighbour four back.
                            case 0x85: bytes[i] = (byte)(current - sBox[0x1A] + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            case 0x86: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            case 0x87: bytes[i] = (byte)(current - this.TryGetByte(i, i-3, bytesToEncode)); break;
                            // current + 0x8A: 0x80 becomes 0x0A.
                            case 0x88: bytes[i] = (byte)(current + 0x8A); break;
                            // Adds the raw neighbour three back and a key entry.
                            case 0x89: bytes[i] = (byte)(current + this.TryGetByte(i, i-3, bytesToEncode) + sBox[this.keyCode.GetNextByte()]); break;
                            // Adds the fixed entry sBox[0x0B], then cBox.
                            case 0x8A: bytes[i] = cBox[(byte)(current + sBox[0x0B])]; break;
                            // Subtracts the fixed entry sBox[0x35].
                            case 0x8B: bytes[i] = (byte)(current - sBox[0x35]); break;
                            // Adds 0x5B, then cBox.
                            case 0x8C: bytes[i] = cBox[(byte)(current + 0x5B)]; break;
                            // Subtracts the neighbour entry three back and a key entry, with no
                            // cBox. The sum carries -2T.
                            case 0x8D: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]); break;
                            // Adds the raw neighbour four back.
                            case 0x8E: bytes[i] = (byte)(current + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Subtracts 0x65, then cBox.
                            case 0x8F: bytes[i] = cBox[(byte)(current - 0x65)]; break;
                            // Subtracts the neighbour entry two back and adds a raw key byte, then
                            // cBox.
                            case 0x90: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + this.keyCode.GetNextByte())]; break;
                            // Adds the neighbour entry one back and subtracts a key entry, so T
                            // cancels.
                            case 0x91: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-1, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]); break;
                            // Subtracts the fixed entry sBox[0xDC].
                            case 0x92: bytes[i] = (byte)(current - sBox[0xDC]); break;
                            // Adds the fixed entry sBox[0x95], then cBox.
                            case 0x93: bytes[i] = cBox[(byte)(current + sBox[0x95])]; break;
                            case 0x94: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // current + 0x94: 0x6C becomes 0x00.
                            case 0x95: bytes[i] = (byte)(current + 0x94); break;
                            // Adds the raw neighbour one back and subtracts a raw key byte.
                            case 0x96: bytes[i] = (byte)(current + this.TryGetByte(i, i-1, bytesToEncode) - this.keyCode.GetNextByte()); break;
                            case 0x97: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            case 0x98: bytes[i] = cBox[(byte)(current + sBox[0x41])]; break;
                            // Subtracts 0x3B and adds the neighbour entry two back, then cBox.
                            case 0x99: bytes[i] = cBox[(byte)(current - 0x3B + sBox[this.TryGetByte(i, i-2, bytesToEncode)])]; break;
                            case 0x9A: bytes[i] = cBox[(byte)(current - 0x5A)]; break;
                            // Adds the fixed entry sBox[0xFB] and subtracts the neighbour entry
                            // four back, so T cancels.
                            case 0x9B: bytes[i] = (byte)(current + sBox[0xFB] - sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Subtracts 0x41, then cBox.
                            case 0x9C: bytes[i] = cBox[(byte)(current - 0x41)]; break;
                            // Adds the fixed entry sBox[0xFB] and subtracts the raw neighbour two
                            // back.
                            case 0x9D: bytes[i] = (byte)(current + sBox[0xFB] - this.TryGetByte(i, i-2, bytesToEncode)); break;
                            // Adds the fixed entry sBox[0x54] and the raw neighbour four back.
                            case 0x9E: bytes[i] = (byte)(current + sBox[0x54] + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Adds a fixed entry and the neighbour entry one back, then cBox. The
                            // sum carries 2T.
                            case 0x9F: bytes[i] = cBox[(byte)(current + sBox[0x01] + sBox[this.TryGetByte(i, i-1, bytesToEncode)])]; break;
                            // Subtracts the raw neighbour four back and adds a key entry, then
                            // cBox. Case 0xF0 computes the same value.
                            case 0xA0: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()])]; break;
                            // Adds 0x6B and subtracts the neighbour entry three back, then cBox.
                            case 0xA1: bytes[i] = cBox[(byte)(current + 0x6B - sBox[this.TryGetByte(i, i-3, bytesToEncode)])]; break;
                            // Subtracts the fixed entry sBox[0xE5].
                            case 0xA2: bytes[i] = (byte)(current - sBox[0xE5]); break;
                            // current - 0x5D: 0x5D becomes 0x00.
                            case 0xA3: bytes[i] = (byte)(current - 0x5D); break;
                            // Subtracts 0x33 and the neighbour entry three back, then cBox.
                            case 0xA4: bytes[i] = cBox[(byte)(current - 0x33 - sBox[this.TryGetByte(i, i-3, bytesToEncode)])]; break;
                            case 0xA5: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-3, bytesToEncode)] + this.keyCode.GetNextByte()); break;
                            // Adds the raw neighbour three back and a raw key byte, then cBox.
                            case 0xA6: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-3, bytesToEncode) + this.keyCode.GetNextByte())]; break;
                            // Adds 0xFB and subtracts the raw neighbour one back. 0xFB equals -5.
                            case 0xA7: bytes[i] = (byte)(current + 0xFB - this.TryGetByte(i, i-1, bytesToEncode)); break;
                            // Adds 0x45, then cBox.
                            case 0xA8: bytes[i] = cBox[(byte)(current + 0x45)]; break;
                            // Subtracts a fixed entry and adds the neighbour entry four back, then
                            // cBox. T cancels.
                            case 0xA9: bytes[i] = cBox[(byte)(current - sBox[0x9A] + sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // Subtracts the fixed entry sBox[0x78].
                            case 0xAA: bytes[i] = (byte)(current - sBox[0x78]); break;
                            // Adds the fixed entry sBox[0xC0].
                            case 0xAB: bytes[i] = (byte)(current + sBox[0xC0]); break;
                            // Subtracts the neighbour entry two back and adds a key entry, then
                            // cBox. T cancels.
                            case 0xAC: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-2, bytesToEncode)] + sBox[this.keyCode.GetNextByte()])]; break;
                            // Adds 0x6F, then cBox.
                            case 0xAD: bytes[i] = cBox[(byte)(current + 0x6F)]; break;
                            // Adds 0xF2 and the raw neighbour three back, then cBox.
                            case 0xAE: bytes[i] = cBox[(byte)(current + 0xF2 + this.TryGetByte(i, i-3, bytesToEncode))]; break;
                            // Subtracts the raw neighbour four back and adds a raw key byte.
                            case 0xAF: bytes[i] = (byte)(current - this.TryGetByte(i, i-4, bytesToEncode) + this.keyCode.GetNextByte()); break;
                            // current - 0x7F: 0x7F becomes 0x00.
                            case 0xB0: bytes[i] = (byte)(current - 0x7F); break;
                            // Subtracting 0xFA equals adding 6 before cBox.
                            case 0xB1: bytes[i] = cBox[(byte)(current - 0xFA)]; break;
                            // Adds the neighbour entry two back, then cBox. Case 0xF6 computes the
                            // same value.
                            case 0xB2: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-2, bytesToEncode)])]; break;
                            // Subtracts 0x69 and adds the raw neighbour four back.
                            case 0xB3: bytes[i] = (byte)(current - 0x69 + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // current + 0x14: 0xEC becomes 0x00.
                            case 0xB4: bytes[i] = (byte)(current + 0x14); break;
                            // Cases 0xB5 and 0xB7 compute the same value: current plus the raw
                            // neighbour two back, with no cBox.
                            case 0xB5: bytes[i] = (byte)(current + this.TryGetByte(i, i-2, bytesToEncode)); break;
                            // Cases 0xB6 and 0xBA compute the same value: current minus the raw
                            // neighbour two back, with no cBox.
                            case 0xB6: bytes[i] = (byte)(current - this.TryGetByte(i, i-2, bytesToEncode)); break;
                            case 0xB7: bytes[i] = (byte)(current + this.TryGetByte(i, i-2, bytesToEncode)); break;
                            // Adds a fixed entry and subtracts the neighbour entry two back, then
                            // cBox. T cancels.
                            case 0xB8: bytes[i] = cBox[(byte)(current + sBox[0x80] - sBox[this.TryGetByte(i, i-2, bytesToEncode)])]; break;
                            // current - 0x19: 0x19 becomes 0x00.
                            case 0xB9: bytes[i] = (byte)(current - 0x19); break;
                            case 0xBA: bytes[i] = (byte)(current - this.TryGetByte(i, i-2, bytesToEncode)); break;
                            // Subtracts the neighbour entry three back.
                            case 0xBB: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-3, bytesToEncode)]); break;
                            // Adds the neighbour entry one back, then cBox. Case 0xBE computes the
                            // same value.
                            case 0xBC: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-1, bytesToEncode)])]; break;
                            case 0xBD: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            case 0xBE: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-1, bytesToEncode)])]; break;
                            // Adds the fixed entry sBox[0x39].
                            case 0xBF: bytes[i] = (byte)(current + sBox[0x39]); break;
                            // Adds the raw neighbour two back and subtracts a key entry.
                            case 0xC0: bytes[i] = (byte)(current + this.TryGetByte(i, i-2, bytesToEncode) - sBox[this.keyCode.GetNextByte()]); break;
                            // Adds the neighbour entry two back.
                            case 0xC1: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-2, bytesToEncode)]); break;
                            case 0xC2: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            case 0xC3: bytes[i] = (byte)(current - this.TryGetByte(i, i-3, bytesToEncode)); break;
                            // Adds a fixed entry and subtracts the raw neighbour four back, then
                            // cBox.
                            case 0xC4: bytes[i] = cBox[(byte)(current + sBox[0x05] - this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Subtracts the fixed entry sBox[0xFC], then cBox.
                            case 0xC5: bytes[i] = cBox[(byte)(current - sBox[0xFC])]; break;
                            // Subtracts a fixed entry and the raw neighbour four back, then cBox.
                            case 0xC6: bytes[i] = cBox[(byte)(current - sBox[0x24] - this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Adds the raw neighbour three back and a key entry.
                            case 0xC7: bytes[i] = (byte)(current + this.TryGetByte(i, i-3, bytesToEncode) + sBox[this.keyCode.GetNextByte()]); break;
                            // Adds 0xD7 and subtracts the raw neighbour two back. 0xD7 equals
                            // -0x29.
                            case 0xC8: bytes[i] = (byte)(current + 0xD7 - this.TryGetByte(i, i-2, bytesToEncode)); break;
                            case 0xC9: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-1, bytesToEncode))]; break;
                            // Subtracts a fixed entry and the raw neighbour three back, then cBox.
                            case 0xCA: bytes[i] = cBox[(byte)(current - sBox[0xF3] - this.TryGetByte(i, i-3, bytesToEncode))]; break;
                            case 0xCB: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Subtracts the raw neighbour three back and a key entry, then cBox.
                            case 0xCC: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()])]; break;
                            // Subtracts 0xCE and adds the neighbour entry three back, then cBox.
                            case 0xCD: bytes[i] = cBox[(byte)(current - 0xCE + sBox[this.TryGetByte(i, i-3, bytesToEncode)])]; break;
                            // Adds 0x2F, then cBox.
                            case 0xCE: bytes[i] = cBox[(byte)(current + 0x2F)]; break;
                            // Subtracts the raw neighbour three back and adds a key entry.
                            case 0xCF: bytes[i] = (byte)(current - this.TryGetByte(i, i-3, bytesToEncode) + sBox[this.keyCode.GetNextByte()]); break;
                            // Adds the raw neighbour three back and subtracts a key entry, then
                            // cBox.
                            case 0xD0: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-3, bytesToEncode) - sBox[this.keyCode.GetNextByte()])]; break;
                            // Subtracts the raw neighbour two back and a key entry.
                            case 0xD1: bytes[i] = (byte)(current - this.TryGetByte(i, i-2, bytesToEncode) - sBox[this.keyCode.GetNextByte()]); break;
                            // Adds the neighbour entry three back and subtracts a raw key byte,
                            // then cBox.
                            case 0xD2: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - this.keyCode.GetNextByte())]; break;
                            // Adds 0x48 and the neighbour entry one back.
                            case 0xD3: bytes[i] = (byte)(current + 0x48 + sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            // Subtracts the raw neighbour three back, then cBox.
                            case 0xD4: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-3, bytesToEncode))]; break;
                            // Subtracts 0x56, then cBox.
                            case 0xD5: bytes[i] = cBox[(byte)(current - 0x56)]; break;
                            case 0xD6: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Adds the neighbour entry four back and subtracts a raw key byte,
                            // then cBox.
                            case 0xD7: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-4, bytesToEncode)] - this.keyCode.GetNextByte())]; break;
                            // Adds 0x8D and the raw neighbour two back, then cBox.
                            case 0xD8: bytes[i] = cBox[(byte)(current + 0x8D + this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            // Adds 0xA0 and subtracts the neighbour entry four back.
                            case 0xD9: bytes[i] = (byte)(current + 0xA0 - sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            // Adds the neighbour entry one back and a key entry, then cBox. Case
                            // 0x84 computes the same value.
                            case 0xDA: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[this.keyCode.GetNextByte()])]; break;
                            // Subtracts the raw neighbour three back and adds a key entry, then
                            // cBox.
                            case 0xDB: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-3, bytesToEncode) + sBox[this.keyCode.GetNextByte()])]; break;
                            // Subtracts the neighbour entry four back and adds a raw key byte.
                            case 0xDC: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)] + this.keyCode.GetNextByte()); break;
                            // Adds the raw neighbour two back and a key entry, then cBox.
                            case 0xDD: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-2, bytesToEncode) + sBox[this.keyCode.GetNextByte()])]; break;
                            // Adds the fixed entry sBox[0x53].
                            case 0xDE: bytes[i] = (byte)(current + sBox[0x53]); break;
                            // Cases 0xDF and 0xE1 compute the same value: current minus the
                            // neighbour entry two back, then cBox.
                            case 0xDF: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-2, bytesToEncode)])]; break;
                            // Adds the fixed entry sBox[0xC7].
                            case 0xE0: bytes[i] = (byte)(current + sBox[0xC7]); break;
                            case 0xE1: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-2, bytesToEncode)])]; break;
                            // Subtracts the fixed entry sBox[0x83], then cBox.
                            case 0xE2: bytes[i] = cBox[(byte)(current - sBox[0x83])]; break;
                            // Subtracts the fixed entry sBox[0x7A], then cBox.
                            case 0xE3: bytes[i] = cBox[(byte)(current - sBox[0x7A])]; break;
                            // Adds 0x85, then cBox.
                            case 0xE4: bytes[i] = cBox[(byte)(current + 0x85)]; break;
                            case 0xE5: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-2, bytesToEncode))]; break;
                            case 0xE6: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Subtracts the fixed entry sBox[0x07] and adds the raw neighbour four
                            // back, then cBox. Case 0x40 adds the same entry instead.
                            case 0xE7: bytes[i] = cBox[(byte)(current - sBox[0x07] + this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Subtracts the fixed entry sBox[0xCA], then cBox.
                            case 0xE8: bytes[i] = cBox[(byte)(current - sBox[0xCA])]; break;
                            // Adds a fixed entry and the neighbour entry three back. The sum
                            // carries 2T.
                            case 0xE9: bytes[i] = (byte)(current + sBox[0x33] + sBox[this.TryGetByte(i, i-3, bytesToEncode)]); break;
                            // Subtracts 0x0D, then cBox.
                            case 0xEA: bytes[i] = cBox[(byte)(current - 0x0D)]; break;
                            case 0xEB: bytes[i] = (byte)(current - this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Adds the neighbour entry three back and subtracts a key entry, so T
                            // cancels.
                            case 0xEC: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-3, bytesToEncode)] - sBox[this.keyCode.GetNextByte()]); break;
                            case 0xED: bytes[i] = (byte)(current - this.TryGetByte(i, i-3, bytesToEncode)); break;
                            // Subtracts a fixed entry and the neighbour entry one back.
                            case 0xEE: bytes[i] = (byte)(current - sBox[0xB7] - sBox[this.TryGetByte(i, i-1, bytesToEncode)]); break;
                            case 0xEF: bytes[i] = (byte)(current - sBox[this.TryGetByte(i, i-4, bytesToEncode)]); break;
                            case 0xF0: bytes[i] = cBox[(byte)(current - this.TryGetByte(i, i-4, bytesToEncode) + sBox[this.keyCode.GetNextByte()])]; break;
                            case 0xF1: bytes[i] = (byte)(current + sBox[0x21]); break;
                            // Subtracts 0x72 and the neighbour entry one back, then cBox.
                            case 0xF2: bytes[i] = cBox[(byte)(current - 0x72 - sBox[this.TryGetByte(i, i-1, bytesToEncode)])]; break;
                            // Adds 0x50 and subtracts the raw neighbour three back, then cBox.
                            case 0xF3: bytes[i] = cBox[(byte)(current + 0x50 - this.TryGetByte(i, i-3, bytesToEncode))]; break;
                            case 0xF4: bytes[i] = cBox[(byte)(current + this.TryGetByte(i, i-4, bytesToEncode))]; break;
                            // Adds the neighbour entry one back and a key entry. The sum carries
                            // 2T.
                            case 0xF5: bytes[i] = (byte)(current + sBox[this.TryGetByte(i, i-1, bytesToEncode)] + sBox[this.keyCode.GetNextByte()]); break;
                            // Adds the neighbour entry two back, then cBox.
                            case 0xF6: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-2, bytesToEncode)])]; break;
                            // Subtracts the fixed entry sBox[0xBB].
                            case 0xF7: bytes[i] = (byte)(current - sBox[0xBB]); break;
                            case 0xF8: bytes[i] = (byte)(current + this.TryGetByte(i, i-1, bytesToEncode)); break;
                            // Subtracts 0x54 and adds the raw neighbour four back.
                            case 0xF9: bytes[i] = (byte)(current - 0x54 + this.TryGetByte(i, i-4, bytesToEncode)); break;
                            // Subtracts a fixed entry and the neighbour entry four back, then
                            // cBox.
                            case 0xFA: bytes[i] = cBox[(byte)(current - sBox[0x88] - sBox[this.TryGetByte(i, i-4, bytesToEncode)])]; break;
                            // Adding 0xFE equals subtracting 2: current 0x01 becomes 0xFF.
                            case 0xFB: bytes[i] = (byte)(current + 0xFE); break;
                            // Adds the neighbour entry two back and a raw key byte, then cBox.
                            case 0xFC: bytes[i] = cBox[(byte)(current + sBox[this.TryGetByte(i, i-2, bytesToEncode)] + this.keyCode.GetNextByte())]; break;
                            // Adds 0x40, then cBox.
                            case 0xFD: bytes[i] = cBox[(byte)(current + 0x40)]; break;
                            // Subtracts the neighbour entry one back and a raw key byte, then
                            // cBox.
                            case 0xFE: bytes[i] = cBox[(byte)(current - sBox[this.TryGetByte(i, i-1, bytesToEncode)] - this.keyCode.GetNextByte())]; break;
                            // The last case: subtracts the fixed entry sBox[0xF9], then cBox. The
                            // table lists every byte value from 0x00 to 0xFF.
                            case 0xFF: bytes[i] = cBox[(byte)(current - sBox[0xF9])]; break;
                        };
                        // As at High, every Medium result goes through sBox twice, whether or not
                        // its case used cBox.
                        bytes[i] = sBox[sBox[bytes[i]]];
                        // Ends the Medium section and moves to the next position.
                        continue;
                    // Low: the selector is a key byte alone and ignores the data. No neighbours
                    // are read and no final S box step is applied. In this table each case is
                    // current plus or minus one term, optionally through cBox.
                    case SecurityLevel.Low:
                        {
                            // Not chained to the previous byte, so the case chosen at each
                            // position depends only on the key stream.
                            nextByte = keyCode.GetNextByte();
                            // Only the value to transform. Low never uses it as a previous byte
                            // because its selector ignores it.
                            current = bytes[i];

                            // Since cBox[x] equals x + v, each Low result is current shifted by an
                            // amount that does not depend on current.
                            switch (nextByte)
                            {
                                case 0x00:
                                    // No key draw: subtracts one fixed entry, so the shift is
                                    // -sBox[0x37].
                                    bytes[i] = (byte)(current - sBox[0x37]);
                                    break;
                                case 0x01:
                                    // Through cBox the result is current + k + v. Cases 0x0F and
                                    // 0x11 compute the same value.
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0x02:
                                    // The result is current + sBox[k] + v, which draws one more
                                    // key byte.
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x03:
                                    // current + 0x23 + v, modulo 256.
                                    bytes[i] = cBox[(byte)(current + 0x23)];
                                    break;
                                case 0x04:
                                    // Cases 0x04 and 0x05 compute the same value: current plus a
                                    // key entry.
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x05:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x06:
                                    // Subtracts a raw key byte. Cases 0x0B and 0x16 compute the
                                    // same value.
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x07:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x08:
                                    // current + 0x68: 0xA0 becomes 0x08.
                                    bytes[i] = (byte)(current + 0x68);
                                    break;
                                case 0x09:
                                    bytes[i] = (byte)(current - sBox[0xF7]);
                                    break;
                                case 0x0A:
                                    // current - 0x33: 0x10 becomes 0xDD.
                                    bytes[i] = (byte)(current - 0x33);
                                    break;
                                case 0x0B:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x0C:
                                    // Subtracts the fixed entry sBox[0xBE], then adds v through
                                    // cBox.
                                    bytes[i] = cBox[(byte)(current - sBox[0xBE])];
                                    break;
                                case 0x0D:
                                    bytes[i] = cBox[(byte)(current - sBox[0x8B])];
                                    break;
                                case 0x0E:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x0F:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0x10:
                                    // current - 0x5A: 0x5A becomes 0x00.
                                    bytes[i] = (byte)(current - 0x5A);
                                    break;
                                case 0x11:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0x12:
                                    // Cases 0x12 and 0x2E both compute current - 0x5F + v.
                                    bytes[i] = cBox[(byte)(current - 0x5F)];
                                    break;
                                case 0x13:
                                    // Adding 0xC8 equals subtracting 0x38.
                                    bytes[i] = (byte)(current + 0xC8);
                                    break;
                                case 0x14:
                                    // Subtracts a key entry, then adds v through cBox.
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x15:
                                    // Subtracts a key entry with no cBox.
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x16:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x17:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0x18:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x19:
                                    bytes[i] = (byte)(current + sBox[0xF7]);
                                    break;
                                case 0x1A:
                                    bytes[i] = cBox[(byte)(current - 0x54)];
                                    break;
                                case 0x1B:
                                    bytes[i] = (byte)(current + sBox[0x59]);
                                    break;
                                case 0x1C:
                                    // Adding 0xF4 equals subtracting 0x0C: 0x05 becomes 0xF9.
                                    bytes[i] = (byte)(current + 0xF4);
                                    break;
                                case 0x1D:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x1E:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x1F:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x20:
                                    // Subtracting 0xE7 equals adding 0x19.
                                    bytes[i] = (byte)(current - 0xE7);
                                    break;
                                case 0x21:
                                    // current + 0x3A.
                                    bytes[i] = (byte)(current + 0x3A);
                                    break;
                                case 0x22:
                                    // current + 0x90: 0x70 becomes 0x00.
                                    bytes[i] = (byte)(current + 0x90);
                                    break;
                                case 0x23:
                                    // Adds the fixed entry sBox[0x4C], then v.
                                    bytes[i] = cBox[(byte)(current + sBox[0x4C])];
                                    break;
                                case 0x24:
                                    // current - 0x0D + v.
                                    bytes[i] = cBox[(byte)(current - 0x0D)];
                                    break;
                                case 0x25:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x26:
                                    // Subtracting 0xE6 equals adding 0x1A.
                                    bytes[i] = (byte)(current - 0xE6);
                                    break;
                                case 0x27:
                                    // current + 0xC4 + v, modulo 256.
                                    bytes[i] = cBox[(byte)(current + 0xC4)];
                                    break;
                                case 0x28:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x29:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x2A:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x2B:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x2C:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0x2D:
                                    // current + 0x0C + v.
                                    bytes[i] = cBox[(byte)(current + 0x0C)];
                                    break;
                                case 0x2E:
                                    bytes[i] = cBox[(byte)(current - 0x5F)];
                                    break;
                                case 0x2F:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x30:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x31:
                                    // Subtracts the fixed entry sBox[0x12], then adds v. Medium
                                    // case 0x80 adds this entry instead.
                                    bytes[i] = cBox[(byte)(current - sBox[0x12])];
                                    break;
                                case 0x32:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x33:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x34:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x35:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x36:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x37:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x38:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x39:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x3A:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x3B:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x3C:
                                    // Adds the fixed entry sBox[0x62], then adds v.
                                    bytes[i] = cBox[(byte)(current + sBox[0x62])];
                                    break;
                                case 0x3D:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x3E:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x3F:
                                    // Subtracts the fixed entry sBox[0xC6].
                                    bytes[i] = (byte)(current - sBox[0xC6]);
                                    break;
                                case 0x40:
                                    // current - 0x3B + v.
                                    bytes[i] = cBox[(byte)(current - 0x3B)];
                                    break;
                                case 0x41:
                                    // current + 0x4B.
                                    bytes[i] = (byte)(current + 0x4B);
                                    break;
                                case 0x42:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x43:
                                    // Adds the fixed entry sBox[0x3C].
                                    bytes[i] = (byte)(current + sBox[0x3C]);
                                    break;
                                case 0x44:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0x45:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x46:
                                    // Adds the fixed entry sBox[0xAA]. Case 0xD8 computes the same
                                    // value.
                                    bytes[i] = (byte)(current + sBox[0xAA]);
                                    break;
                                case 0x47:
                                    bytes[i] = (byte)(current - sBox[0xE2]);
                                    break;
                                case 0x48:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x49:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0x4A:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x4B:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0x4C:
                                    // Subtracts the fixed entry sBox[0x0B].
                                    bytes[i] = (byte)(current - sBox[0x0B]);
                                    break;
                                case 0x4D:
                                    // Adds the fixed entry sBox[0xFE].
                                    bytes[i] = (byte)(current + sBox[0xFE]);
                                    break;
                                case 0x4E:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x4F:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0x50:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x51:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0x52:
                                    // Adds the fixed entry sBox[0xB4], then adds v.
                                    bytes[i] = cBox[(byte)(current + sBox[0xB4])];
                                    break;
                                case 0x53:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x54:
                                    bytes[i] = cBox[(byte)(current + sBox[0xF1])];
                                    break;
                                case 0x55:
                                    // current - 0x46.
                                    bytes[i] = (byte)(current - 0x46);
                                    break;
                                case 0x56:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x57:
                                    bytes[i] = (byte)(current - sBox[0x2B]);
                                    break;
                                case 0x58:
                                    // Cases 0x58 and 0xB6 both subtract 0x1B.
                                    bytes[i] = (byte)(current - 0x1B);
                                    break;
                                case 0x59:
                                    // Adding 0xD0 equals subtracting 0x30.
                                    bytes[i] = (byte)(current + 0xD0);
                                    break;
                                case 0x5A:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x5B:
                                    // current + 0x1A.
                                    bytes[i] = (byte)(current + 0x1A);
                                    break;
                                case 0x5C:
                                    bytes[i] = (byte)(current - sBox[0x70]);
                                    break;
                                case 0x5D:
                                    // Subtracting 0xA1 equals adding 0x5F before cBox.
                                    bytes[i] = cBox[(byte)(current - 0xA1)];
                                    break;
                                case 0x5E:
                                    bytes[i] = (byte)(current - sBox[0xD0]);
                                    break;
                                case 0x5F:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x60:
                                    bytes[i] = (byte)(current + sBox[0x14]);
                                    break;
                                case 0x61:
                                    // Subtracting 0xE9 equals adding 0x17.
                                    bytes[i] = (byte)(current - 0xE9);
                                    break;
                                case 0x62:
                                    // Subtracting 0xFD equals adding 3: 0xFE becomes 0x01.
                                    bytes[i] = (byte)(current - 0xFD);
                                    break;
                                case 0x63:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0x64:
                                    bytes[i] = cBox[(byte)(current - sBox[0x78])];
                                    break;
                                case 0x65:
                                    bytes[i] = cBox[(byte)(current - sBox[0xD6])];
                                    break;
                                case 0x66:
                                    // Adding 0xD1 equals subtracting 0x2F.
                                    bytes[i] = (byte)(current + 0xD1);
                                    break;
                                case 0x67:
                                    bytes[i] = cBox[(byte)(current + sBox[0x05])];
                                    break;
                                case 0x68:
                                    // current - 0x74.
                                    bytes[i] = (byte)(current - 0x74);
                                    break;
                                case 0x69:
                                    bytes[i] = cBox[(byte)(current + sBox[0x8E])];
                                    break;
                                case 0x6A:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x6B:
                                    // current + 0x73.
                                    bytes[i] = (byte)(current + 0x73);
                                    break;
                                case 0x6C:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x6D:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x6E:
                                    bytes[i] = cBox[(byte)(current + sBox[0x46])];
                                    break;
                                case 0x6F:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x70:
                                    // Subtracting 0x86 equals adding 0x7A before cBox.
                                    bytes[i] = cBox[(byte)(current - 0x86)];
                                    break;
                                case 0x71:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x72:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x73:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0x74:
                                    // Adding 0xE4 equals subtracting 0x1C.
                                    bytes[i] = (byte)(current + 0xE4);
                                    break;
                                case 0x75:
                                    // current + 1: 0xFF wraps to 0x00.
                                    bytes[i] = (byte)(current + 1);
                                    break;
                                case 0x76:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x77:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x78:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x79:
                                    // current + 0x48 + v.
                                    bytes[i] = cBox[(byte)(current + 0x48)];
                                    break;
                                case 0x7A:
                                    // Subtracting 0x8E equals adding 0x72 before cBox.
                                    bytes[i] = cBox[(byte)(current - 0x8E)];
                                    break;
                                case 0x7B:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x7C:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x7D:
                                    bytes[i] = cBox[(byte)(current - sBox[0xF3])];
                                    break;
                                case 0x7E:
                                    // Subtracting 0xA0 equals adding 0x60 before cBox.
                                    bytes[i] = cBox[(byte)(current - 0xA0)];
                                    break;
                                case 0x7F:
                                    // Cases 0x1B and 0x7F both add the fixed entry sBox[0x59].
                                    bytes[i] = (byte)(current + sBox[0x59]);
                                    break;
                                case 0x80:
                                    bytes[i] = (byte)(current - sBox[0x5B]);
                                    break;
                                case 0x81:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0x82:
                                    bytes[i] = (byte)(current - sBox[0x86]);
                                    break;
                                case 0x83:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x84:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x85:
                                    bytes[i] = cBox[(byte)(current - sBox[0x56])];
                                    break;
                                case 0x86:
                                    // Subtracting 0xD8 equals adding 0x28.
                                    bytes[i] = (byte)(current - 0xD8);
                                    break;
                                case 0x87:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x88:
                                    // current + 0xE4 + v.
                                    bytes[i] = cBox[(byte)(current + 0xE4)];
                                    break;
                                case 0x89:
                                    bytes[i] = (byte)(current + sBox[0x5E]);
                                    break;
                                case 0x8A:
                                    // Adding 0xB0 equals subtracting 0x50.
                                    bytes[i] = (byte)(current + 0xB0);
                                    break;
                                case 0x8B:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x8C:
                                    // current + 0xE2 + v.
                                    bytes[i] = cBox[(byte)(current + 0xE2)];
                                    break;
                                case 0x8D:
                                    bytes[i] = (byte)(current - sBox[0x65]);
                                    break;
                                case 0x8E:
                                    // current - 0x15 + v.
                                    bytes[i] = cBox[(byte)(current - 0x15)];
                                    break;
                                case 0x8F:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0x90:
                                    // current + 0x26 + v.
                                    bytes[i] = cBox[(byte)(current + 0x26)];
                                    break;
                                case 0x91:
                                    // current + 0xB9 + v.
                                    bytes[i] = cBox[(byte)(current + 0xB9)];
                                    break;
                                case 0x92:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0x93:
                                    // Subtracting 0xD3 equals adding 0x2D before cBox.
                                    bytes[i] = cBox[(byte)(current - 0xD3)];
                                    break;
                                case 0x94:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x95:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x96:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0x97:
                                    // current + 0x4C + v.
                                    bytes[i] = cBox[(byte)(current + 0x4C)];
                                    break;
                                case 0x98:
                                    // Adding 0xA5 equals subtracting 0x5B.
                                    bytes[i] = (byte)(current + 0xA5);
                                    break;
                                case 0x99:
                                    // current - 0x30 + v.
                                    bytes[i] = cBox[(byte)(current - 0x30)];
                                    break;
                                case 0x9A:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0x9B:
                                    bytes[i] = cBox[(byte)(current - sBox[0xB0])];
                                    break;
                                case 0x9C:
                                    // Adding 0xB1 equals subtracting 0x4F.
                                    bytes[i] = (byte)(current + 0xB1);
                                    break;
                                case 0x9D:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0x9E:
                                    // Subtracting 0x84 equals adding 0x7C.
                                    bytes[i] = (byte)(current - 0x84);
                                    break;
                                case 0x9F:
                                    bytes[i] = cBox[(byte)(current + sBox[0xEF])];
                                    break;
                                case 0xA0:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xA1:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0xA2:
                                    // Adding 0xD3 equals subtracting 0x2D.
                                    bytes[i] = (byte)(current + 0xD3);
                                    break;
                                case 0xA3:
                                    // Subtracting 0xEF equals adding 0x11.
                                    bytes[i] = (byte)(current - 0xEF);
                                    break;
                                case 0xA4:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xA5:
                                    // current + 0xD7 + v.
                                    bytes[i] = cBox[(byte)(current + 0xD7)];
                                    break;
                                case 0xA6:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0xA7:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0xA8:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xA9:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xAA:
                                    // Subtracts the fixed entry sBox[0xD0]. Case 0x5E computes the
                                    // same value.
                                    bytes[i] = (byte)(current - sBox[0xD0]);
                                    break;
                                case 0xAB:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xAC:
                                    // Subtracts the fixed entry sBox[0xB9].
                                    bytes[i] = (byte)(current - sBox[0xB9]);
                                    break;
                                case 0xAD:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xAE:
                                    // current + 0x3B.
                                    bytes[i] = (byte)(current + 0x3B);
                                    break;
                                case 0xAF:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0xB0:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xB1:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0xB2:
                                    // Subtracting 0xC5 equals adding 0x3B, the same shift as case
                                    // 0xAE.
                                    bytes[i] = (byte)(current - 0xC5);
                                    break;
                                case 0xB3:
                                    bytes[i] = cBox[(byte)(current + sBox[0x1F])];
                                    break;
                                case 0xB4:
                                    bytes[i] = (byte)(current - sBox[0xDB]);
                                    break;
                                case 0xB5:
                                    // current - 0x29 + v.
                                    bytes[i] = cBox[(byte)(current - 0x29)];
                                    break;
                                case 0xB6:
                                    bytes[i] = (byte)(current - 0x1B);
                                    break;
                                case 0xB7:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xB8:
                                    bytes[i] = cBox[(byte)(current - sBox[0x7E])];
                                    break;
                                case 0xB9:
                                    bytes[i] = cBox[(byte)(current + sBox[0x82])];
                                    break;
                                case 0xBA:
                                    bytes[i] = (byte)(current - sBox[0xD6]);
                                    break;
                                case 0xBB:
                                    // current + 0xC9 + v.
                                    bytes[i] = cBox[(byte)(current + 0xC9)];
                                    break;
                                case 0xBC:
                                    bytes[i] = cBox[(byte)(current + sBox[0x5F])];
                                    break;
                                case 0xBD:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xBE:
                                    // current + 0x65 + v.
                                    bytes[i] = cBox[(byte)(current + 0x65)];
                                    break;
                                case 0xBF:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xC0:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0xC1:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xC2:
                                    // Subtracting 0xCD equals adding 0x33.
                                    bytes[i] = (byte)(current - 0xCD);
                                    break;
                                case 0xC3:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xC4:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0xC5:
                                    // current - 0x3D.
                                    bytes[i] = (byte)(current - 0x3D);
                                    break;
                                case 0xC6:
                                    bytes[i] = (byte)(current - sBox[0xD1]);
                                    break;
                                case 0xC7:
                                    bytes[i] = (byte)(current + sBox[0x0E]);
                                    break;
                                case 0xC8:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0xC9:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xCA:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0xCB:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0xCC:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xCD:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0xCE:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xCF:
                                    // Adds the fixed entry sBox[0x5C].
                                    bytes[i] = (byte)(current + sBox[0x5C]);
                                    break;
                                case 0xD0:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xD1:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xD2:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0xD3:
                                    // current + 0x61 + v.
                                    bytes[i] = cBox[(byte)(current + 0x61)];
                                    break;
                                case 0xD4:
                                    bytes[i] = cBox[(byte)(current - sBox[0xF3])];
                                    break;
                                case 0xD5:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0xD6:
                                    bytes[i] = (byte)(current - sBox[0x0C]);
                                    break;
                                case 0xD7:
                                    // Adds the fixed entry sBox[0x3E].
                                    bytes[i] = (byte)(current + sBox[0x3E]);
                                    break;
                                case 0xD8:
                                    bytes[i] = (byte)(current + sBox[0xAA]);
                                    break;
                                case 0xD9:
                                    bytes[i] = (byte)(current + sBox[0x5A]);
                                    break;
                                case 0xDA:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xDB:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xDC:
                                    bytes[i] = cBox[(byte)(current + sBox[0xD7])];
                                    break;
                                case 0xDD:
                                    bytes[i] = cBox[(byte)(current - sBox[0x87])];
                                    break;
                                case 0xDE:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xDF:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xE0:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xE1:
                                    bytes[i] = cBox[(byte)(current + sBox[0xF4])];
                                    break;
                                case 0xE2:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xE3:
                                    bytes[i] = cBox[(byte)(current - this.keyCode.GetNextByte())];
                                    break;
                                case 0xE4:
                                    // current + 0x71.
                                    bytes[i] = (byte)(current + 0x71);
                                    break;
                                case 0xE5:
                                    // current + 0x28.
                                    bytes[i] = (byte)(current + 0x28);
                                    break;
                                case 0xE6:
                                    // current + 0x67 + v.
                                    bytes[i] = cBox[(byte)(current + 0x67)];
                                    break;
                                case 0xE7:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0xE8:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0xE9:
                                    bytes[i] = cBox[(byte)(current + sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xEA:
                                    // Subtracting 0x7E equals adding 0x82.
                                    bytes[i] = (byte)(current - 0x7E);
                                    break;
                                case 0xEB:
                                    bytes[i] = cBox[(byte)(current + sBox[0x81])];
                                    break;
                                case 0xEC:
                                    bytes[i] = cBox[(byte)(current - sBox[0x2F])];
                                    break;
                                case 0xED:
                                    bytes[i] = cBox[(byte)(current - sBox[0x10])];
                                    break;
                                case 0xEE:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0xEF:
                                    // Subtracting 0xDC equals adding 0x24.
                                    bytes[i] = (byte)(current - 0xDC);
                                    break;
                                case 0xF0:
                                    bytes[i] = (byte)(current - sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xF1:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0xF2:
                                    // current + 0x1B + v.
                                    bytes[i] = cBox[(byte)(current + 0x1B)];
                                    break;
                                case 0xF3:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0xF4:
                                    bytes[i] = cBox[(byte)(current - sBox[this.keyCode.GetNextByte()])];
                                    break;
                                case 0xF5:
                                    bytes[i] = cBox[(byte)(current - sBox[0x69])];
                                    break;
                                case 0xF6:
                                    // current - 0x62.
                                    bytes[i] = (byte)(current - 0x62);
                                    break;
                                case 0xF7:
                                    bytes[i] = (byte)(current - this.keyCode.GetNextByte());
                                    break;
                                case 0xF8:
                                    bytes[i] = (byte)(current + sBox[0x1D]);
                                    break;
                                case 0xF9:
                                    bytes[i] = (byte)(current + this.keyCode.GetNextByte());
                                    break;
                                case 0xFA:
                                    bytes[i] = cBox[(byte)(current + this.keyCode.GetNextByte())];
                                    break;
                                case 0xFB:
                                    // current + 0x21 + v.
                                    bytes[i] = cBox[(byte)(current + 0x21)];
                                    break;
                                case 0xFC:
                                    // Subtracting 0x75 equals adding 0x8B.
                                    bytes[i] = (byte)(current - 0x75);
                                    break;
                                case 0xFD:
                                    bytes[i] = (byte)(current + sBox[this.keyCode.GetNextByte()]);
                                    break;
                                case 0xFE:
                                    bytes[i] = cBox[(byte)(current - sBox[0x5E])];
                                    break;
                                case 0xFF:
                                    // The last case: current - 0x50 + v. The table lists every
                                    // byte value from 0x00 to 0xFF.
                                    bytes[i] = cBox[(byte)(current - 0x50)];
                                    break;
                            };
                        }
                        // Low writes its case result directly, with no extra S box lookups, and
                        // moves to the next position.
                        continue;
                    // Any SecurityLevel value other than the three handled leaves the byte as
                    // copied. Such input is returned unchanged, because the swap passes below act
                    // only for High and Medium.
                    default:
                        continue;
                }
            }

            // Inputs of ten bytes or fewer, including empty ones, skip the swap passes. This also
            // means ChangeCode is only ever called here with a length of at least 11. Low never
            // swaps, whatever the length.
            if (bytesToEncode.Length <= 0x0A)
                return bytes;

            // High swaps at every position, after all substitutions are done, so the swaps move
            // encoded bytes rather than input bytes.
            if (this.SecurityLevel == SecurityLevel.High)
            {
                // The length is taken from bytes, which matches the input length because of the
                // copy at the start.
                int length = bytes.Length;
                // Positions are visited in order, and a later swap can move a byte that an earlier
                // swap already placed, so the final order depends on the whole sequence of change
                // bytes.
                for (int i = 0; i < length; i++)
                {
                    // Saved before bytes[i] is overwritten so the pair can be exchanged.
                    byte oldByte = bytes[i];
                    // Draws one change byte per position through GetNextChangeByte, not
                    // GetNextByte. Trace: length 20, i = 0, change byte 0x00 gives partner 3.
                    int index = this.ChangeCode(this.keyCode.GetNextChangeByte(), i, length);

                    // When ChangeCode returns i itself, the exchange leaves the array unchanged.
                    bytes[i] = bytes[index];
                    // The other half of the exchange; the partner index is kept within 0 to length
                    // - 1 by ChangeCode.
                    bytes[index] = oldByte;
                }
            }
            else if (this.SecurityLevel == SecurityLevel.Medium)
            {
                // Same length source as in the High branch.
                int length = bytes.Length;
                // Medium swaps only at positions 0, 3, 6 and so on. For length 11 that is
                // positions 0, 3, 6 and 9, so four change bytes are drawn.
                for (int i = 0; i < length; i += 3)
                {
                    // Saved so the two bytes can be exchanged.
                    byte oldByte = bytes[i];
                    // The partner can be up to 8 positions away, so it may land on a position that
                    // is not a multiple of three.
                    int index = this.ChangeCode(this.keyCode.GetNextChangeByte(), i, length);

                    // The byte at the partner moves into position i.
                    bytes[i] = bytes[index];
                    // The saved byte moves to the partner, completing the swap.
                    bytes[index] = oldByte;
                }
            }
            
            // The same new array built at the start, now substituted and, for High or Medium
            // inputs over ten bytes, swapped.
            return bytes;
        }

        /// <summary>
        /// Returns a byte to mix in as a neighbour, read from the untouched input. Encode passes
        /// currentIndex - 1 to - 4 as index.
        /// </summary>
        private byte TryGetByte(int currentIndex, int index, byte[] array)
        {
            // Index 0 is handled here too: TryGetByte(2, 0, a) returns a[1], not a[0]. At
            // currentIndex 0 there is no earlier byte, so a key byte is drawn instead, which adds
            // one key draw at the first position.
            if (index <= 0)
                return currentIndex == 0 ? this.keyCode.GetNextByte() : array[currentIndex - 1];
            else if (index < array.Length)
                return array[index];

            // Applies when index is at or past the end. It returns the byte after currentIndex, or
            // the last byte when currentIndex is the last: with length 5, currentIndex 2 gives
            // array[3] and currentIndex 4 gives array[4].
            return currentIndex < array.Length - 1 ? array[currentIndex + 1] : array[array.Length - 1];
        }

        /// <summary>
        /// Maps a change byte to a swap partner for Encode. It picks one of four tables by how far
        /// index is from each end, so for any index from 0 to length - 1 the partner stays in
        /// range.
        /// </summary>
        private int ChangeCode(byte rawCode, int index, int length)
        {
            // i is the number of positions before index, and l is the count from index to the end,
            // including index. For length 20 and index 15, l is 5.
            int i = index, l = length - index;

            // More than 10 positions before index, so a step back of up to 8 stays at 3 or above.
            if (i > 0x0A)
            {
                // More than 10 positions remain, so a step forward of up to 8 keeps index + 8 at
                // or below length - 3.
                if (l > 0x0A)
                {
                    // Interior table: each case moves between 1 and 8 positions, back or forward.
                    // The default catches the one value not listed, 0xFF.
                    switch (rawCode)
                    {
                        // Trace: length 30, index 15, change byte 0x00 gives partner 8.
                        case 0x00: return index - 0x07;
                        // Change byte 0x01 swaps with the very next position: index 20 gives 21.
                        case 0x01: return index + 0x01;
                        case 0x02: return index - 0x07;
                        case 0x03: return index + 0x06;
                        case 0x04: return index - 0x02;
                        // The largest forward step in this table is 8, and index + 8 stays at
                        // least 3 below length here.
                        case 0x05: return index + 0x08;
                        case 0x06: return index - 0x03;
                        case 0x07: return index - 0x03;
                        case 0x08: return index + 0x04;
                        case 0x09: return index + 0x01;
                        case 0x0A: return index - 0x01;
                        case 0x0B: return index - 0x02;
                        case 0x0C: return index - 0x07;
                        case 0x0D: return index - 0x03;
                        case 0x0E: return index - 0x07;
                        case 0x0F: return index - 0x04;
                        case 0x10: return index - 0x04;
                        case 0x11: return index + 0x03;
                        case 0x12: return index - 0x04;
                        case 0x13: return index + 0x02;
                        case 0x14: return index - 0x05;
                        // The largest backward step is 8; with index 11, the smallest this branch
                        // allows, the partner is 3.
                        case 0x15: return index - 0x08;
                        case 0x16: return index + 0x07;
                        case 0x17: return index - 0x07;
                        case 0x18: return index + 0x07;
                        case 0x19: return index - 0x03;
                        case 0x1A: return index - 0x06;
                        case 0x1B: return index + 0x08;
                        case 0x1C: return index + 0x03;
                        case 0x1D: return index + 0x03;
                        case 0x1E: return index - 0x05;
                        case 0x1F: return index - 0x06;
                        case 0x20: return index - 0x04;
                        // Change byte 0x21 with index 12 of a 40-byte array gives 19.
                        case 0x21: return index + 0x07;
                        case 0x22: return index + 0x08;
                        case 0x23: return index + 0x04;
                        case 0x24: return index + 0x07;
                        case 0x25: return index + 0x06;
                        case 0x26: return index + 0x03;
                        case 0x27: return index - 0x03;
                        case 0x28: return index - 0x04;
                        case 0x29: return index + 0x03;
                        case 0x2A: return index - 0x06;
                        case 0x2B: return index - 0x04;
                        case 0x2C: return index + 0x07;
                        case 0x2D: return index + 0x01;
                        case 0x2E: return index + 0x04;
                        case 0x2F: return index + 0x05;
                        case 0x30: return index - 0x06;
                        case 0x31: return index + 0x03;
                        case 0x32: return index - 0x05;
                        case 0x33: return index - 0x06;
                        case 0x34: return index + 0x08;
                        case 0x35: return index + 0x04;
                        case 0x36: return index + 0x08;
                        case 0x37: return index - 0x03;
                        case 0x38: return index + 0x06;
                        case 0x39: return index + 0x01;
                        case 0x3A: return index - 0x02;
                        case 0x3B: return index - 0x04;
                        case 0x3C: return index - 0x02;
                        case 0x3D: return index - 0x08;
                        case 0x3E: return index - 0x07;
                        // Change byte 0x3F: index 13 gives 14.
                        case 0x3F: return index + 0x01;
                        case 0x40: return index - 0x03;
                        case 0x41: return index + 0x02;
                        case 0x42: return index - 0x02;
                        case 0x43: return index - 0x07;
                        case 0x44: return index - 0x08;
                        case 0x45: return index - 0x05;
                        case 0x46: return index - 0x07;
                        case 0x47: return index + 0x07;
                        case 0x48: return index + 0x04;
                        case 0x49: return index - 0x08;
                        case 0x4A: return index + 0x06;
                        case 0x4B: return index + 0x08;
                        case 0x4C: return index + 0x04;
                        case 0x4D: return index - 0x01;
                        case 0x4E: return index - 0x02;
                        case 0x4F: return index - 0x02;
                        case 0x50: return index - 0x06;
                        case 0x51: return index - 0x05;
                        case 0x52: return index - 0x08;
                        case 0x53: return index + 0x05;
                        case 0x54: return index + 0x02;
                        case 0x55: return index + 0x01;
                        case 0x56: return index + 0x05;
                        case 0x57: return index - 0x04;
                        case 0x58: return index + 0x03;
                        case 0x59: return index - 0x06;
                        case 0x5A: return index + 0x08;
                        case 0x5B: return index + 0x05;
                        case 0x5C: return index + 0x06;
                        case 0x5D: return index + 0x08;
                        case 0x5E: return index - 0x01;
                        case 0x5F: return index - 0x02;
                        case 0x60: return index - 0x02;
                        case 0x61: return index - 0x03;
                        case 0x62: return index + 0x01;
                        case 0x63: return index + 0x07;
                        case 0x64: return index + 0x06;
                        case 0x65: return index - 0x04;
                        case 0x66: return index + 0x04;
                        case 0x67: return index - 0x08;
                        case 0x68: return index - 0x06;
                        case 0x69: return index + 0x02;
                        // Change byte 0x6A: index 14 of a 25-byte array gives 20, still 5 below
                        // the length.
                        case 0x6A: return index + 0x06;
                        case 0x6B: return index + 0x02;
                        case 0x6C: return index - 0x06;
                        case 0x6D: return index + 0x06;
                        case 0x6E: return index - 0x07;
                        case 0x6F: return index - 0x05;
                        case 0x70: return index + 0x05;
                        case 0x71: return index + 0x05;
                        case 0x72: return index - 0x01;
                        case 0x73: return index + 0x04;
                        case 0x74: return index + 0x04;
                        case 0x75: return index - 0x07;
                        case 0x76: return index + 0x02;
                        case 0x77: return index + 0x03;
                        case 0x78: return index - 0x07;
                        case 0x79: return index + 0x05;
                        case 0x7A: return index + 0x02;
                        case 0x7B: return index - 0x07;
                        case 0x7C: return index + 0x03;
                        case 0x7D: return index - 0x07;
                        case 0x7E: return index - 0x07;
                        case 0x7F: return index + 0x07;
                        case 0x80: return index - 0x07;
                        case 0x81: return index + 0x04;
                        case 0x82: return index + 0x05;
                        case 0x83: return index + 0x01;
                        case 0x84: return index + 0x01;
                        case 0x85: return index - 0x05;
                        case 0x86: return index + 0x07;
                        case 0x87: return index + 0x07;
                        case 0x88: return index - 0x05;
                        case 0x89: return index - 0x04;
                        case 0x8A: return index + 0x08;
                        case 0x8B: return index - 0x05;
                        case 0x8C: return index - 0x07;
                        case 0x8D: return index - 0x07;
                        case 0x8E: return index + 0x08;
                        case 0x8F: return index - 0x08;
                        case 0x90: return index + 0x03;
                        case 0x91: return index + 0x07;
                        case 0x92: return index + 0x02;
                        case 0x93: return index - 0x07;
                        case 0x94: return index + 0x07;
                        case 0x95: return index + 0x04;
                        case 0x96: return index + 0x05;
                        case 0x97: return index - 0x06;
                        case 0x98: return index + 0x05;
                        case 0x99: return index + 0x07;
                        case 0x9A: return index + 0x02;
                        case 0x9B: return index + 0x03;
                        // Change byte 0x9C: index 11 gives 12.
                        case 0x9C: return index + 0x01;
                        case 0x9D: return index - 0x01;
                        case 0x9E: return index + 0x08;
                        case 0x9F: return index - 0x07;
                        case 0xA0: return index + 0x05;
                        case 0xA1: return index + 0x02;
                        case 0xA2: return index - 0x07;
                        case 0xA3: return index - 0x08;
                        case 0xA4: return index - 0x04;
                        case 0xA5: return index - 0x01;
                        case 0xA6: return index - 0x05;
                        case 0xA7: return index + 0x06;
                        case 0xA8: return index + 0x03;
                        case 0xA9: return index - 0x02;
                        case 0xAA: return index - 0x04;
                        case 0xAB: return index - 0x05;
                        case 0xAC: return index + 0x03;
                        case 0xAD: return index - 0x05;
                        case 0xAE: return index - 0x03;
                        case 0xAF: return index - 0x01;
                        case 0xB0: return index - 0x08;
                        case 0xB1: return index + 0x02;
                        case 0xB2: return index + 0x08;
                        case 0xB3: return index + 0x08;
                        case 0xB4: return index - 0x07;
                        case 0xB5: return index + 0x02;
                        case 0xB6: return index + 0x06;
                        case 0xB7: return index - 0x02;
                        case 0xB8: return index - 0x03;
                        case 0xB9: return index - 0x02;
                        case 0xBA: return index + 0x02;
                        case 0xBB: return index + 0x05;
                        case 0xBC: return index - 0x02;
                        case 0xBD: return index + 0x07;
                        case 0xBE: return index + 0x06;
                        case 0xBF: return index + 0x06;
                        case 0xC0: return index - 0x04;
                        case 0xC1: return index + 0x02;
                        case 0xC2: return index - 0x06;
                        case 0xC3: return index + 0x06;
                        case 0xC4: return index + 0x01;
                        case 0xC5: return index + 0x04;
                        case 0xC6: return index + 0x02;
                        case 0xC7: return index + 0x07;
                        case 0xC8: return index - 0x07;
                        case 0xC9: return index - 0x06;
                        case 0xCA: return index + 0x01;
                        case 0xCB: return index - 0x02;
                        case 0xCC: return index - 0x01;
                        case 0xCD: return index - 0x05;
                        // Change byte 0xCE: index 16 gives 10.
                        case 0xCE: return index - 0x06;
                        case 0xCF: return index - 0x06;
                        case 0xD0: return index + 0x08;
                        case 0xD1: return index + 0x02;
                        case 0xD2: return index - 0x08;
                        case 0xD3: return index - 0x05;
                        case 0xD4: return index - 0x07;
                        case 0xD5: return index - 0x07;
                        case 0xD6: return index - 0x02;
                        case 0xD7: return index + 0x08;
                        case 0xD8: return index - 0x07;
                        case 0xD9: return index + 0x08;
                        case 0xDA: return index - 0x02;
                        case 0xDB: return index + 0x01;
                        case 0xDC: return index - 0x04;
                        case 0xDD: return index + 0x01;
                        case 0xDE: return index + 0x03;
                        case 0xDF: return index - 0x01;
                        case 0xE0: return index + 0x02;
                        case 0xE1: return index + 0x06;
                        case 0xE2: return index - 0x06;
                        case 0xE3: return index + 0x03;
                        case 0xE4: return index + 0x07;
                        case 0xE5: return index - 0x02;
                        case 0xE6: return index + 0x03;
                        case 0xE7: return index + 0x02;
                        case 0xE8: return index - 0x02;
                        case 0xE9: return index - 0x04;
                        case 0xEA: return index - 0x02;
                        case 0xEB: return index - 0x05;
                        case 0xEC: return index - 0x08;
                        case 0xED: return index + 0x05;
                        case 0xEE: return index + 0x01;
                        case 0xEF: return index + 0x01;
                        case 0xF0: return index - 0x03;
                        case 0xF1: return index + 0x02;
                        case 0xF2: return index + 0x01;
                        case 0xF3: return index + 0x05;
                        case 0xF4: return index + 0x03;
                        case 0xF5: return index - 0x04;
                        case 0xF6: return index + 0x06;
                        case 0xF7: return index - 0x01;
                        case 0xF8: return index + 0x07;
                        case 0xF9: return index + 0x04;
                        case 0xFA: return index - 0x08;
                        case 0xFB: return index + 0x06;
                        case 0xFC: return index + 0x01;
                        case 0xFD: return index + 0x03;
                        case 0xFE: return index + 0x03;
                        // The default covers 0xFF, so every byte value maps to a partner and the
                        // method never falls out of this switch.
                        default: return index - 0x06;
                    }

                }
                else
                {
                    // Near the end: only backward steps are used, because a forward step could
                    // pass the last index when 10 or fewer positions remain.
                    switch (rawCode)
                    {
                        // Trace: length 15, index 12, so l is 3; change byte 0x00 gives partner 8.
                        case 0x00: return index - 0x04;
                        case 0x01: return index - 0x01;
                        case 0x02: return index - 0x02;
                        // The largest step back, 8, from index 11 reaches 3, still inside the
                        // array.
                        case 0x03: return index - 0x08;
                        case 0x04: return index - 0x07;
                        case 0x05: return index - 0x03;
                        case 0x06: return index - 0x01;
                        case 0x07: return index - 0x01;
                        case 0x08: return index - 0x03;
                        case 0x09: return index - 0x06;
                        case 0x0A: return index - 0x05;
                        case 0x0B: return index - 0x02;
                        case 0x0C: return index - 0x06;
                        case 0x0D: return index - 0x05;
                        case 0x0E: return index - 0x07;
                        case 0x0F: return index - 0x01;
                        case 0x10: return index - 0x04;
                        case 0x11: return index - 0x05;
                        case 0x12: return index - 0x08;
                        case 0x13: return index - 0x05;
                        case 0x14: return index - 0x05;
                        case 0x15: return index - 0x06;
                        case 0x16: return index - 0x05;
                        case 0x17: return index - 0x08;
                        case 0x18: return index - 0x08;
                        case 0x19: return index - 0x05;
                        case 0x1A: return index - 0x08;
                        case 0x1B: return index - 0x01;
                        case 0x1C: return index - 0x03;
                        case 0x1D: return index - 0x05;
                        case 0x1E: return index - 0x08;
                        case 0x1F: return index - 0x04;
                        case 0x20: return index - 0x01;
                        case 0x21: return index - 0x02;
                        case 0x22: return index - 0x02;
                        case 0x23: return index - 0x01;
                        case 0x24: return index - 0x01;
                        case 0x25: return index - 0x08;
                        case 0x26: return index - 0x03;
                        case 0x27: return index - 0x03;
                        case 0x28: return index - 0x06;
                        case 0x29: return index - 0x04;
                        case 0x2A: return index - 0x05;
                        // Change byte 0x2B: index 18 of a 20-byte array gives 14.
                        case 0x2B: return index - 0x04;
                        case 0x2C: return index - 0x04;
                        case 0x2D: return index - 0x04;
                        case 0x2E: return index - 0x01;
                        case 0x2F: return index - 0x05;
                        case 0x30: return index - 0x01;
                        case 0x31: return index - 0x02;
                        case 0x32: return index - 0x02;
                        case 0x33: return index - 0x05;
                        case 0x34: return index - 0x07;
                        case 0x35: return index - 0x01;
                        case 0x36: return index - 0x01;
                        case 0x37: return index - 0x06;
                        case 0x38: return index - 0x04;
                        case 0x39: return index - 0x03;
                        case 0x3A: return index - 0x01;
                        case 0x3B: return index - 0x02;
                        case 0x3C: return index - 0x03;
                        case 0x3D: return index - 0x01;
                        case 0x3E: return index - 0x06;
                        case 0x3F: return index - 0x07;
                        case 0x40: return index - 0x06;
                        case 0x41: return index - 0x01;
                        case 0x42: return index - 0x02;
                        case 0x43: return index - 0x04;
                        case 0x44: return index - 0x04;
                        case 0x45: return index - 0x06;
                        case 0x46: return index - 0x08;
                        case 0x47: return index - 0x04;
                        case 0x48: return index - 0x02;
                        case 0x49: return index - 0x05;
                        case 0x4A: return index - 0x08;
                        case 0x4B: return index - 0x01;
                        case 0x4C: return index - 0x02;
                        case 0x4D: return index - 0x02;
                        case 0x4E: return index - 0x04;
                        case 0x4F: return index - 0x05;
                        case 0x50: return index - 0x05;
                        case 0x51: return index - 0x04;
                        case 0x52: return index - 0x01;
                        case 0x53: return index - 0x01;
                        case 0x54: return index - 0x03;
                        case 0x55: return index - 0x03;
                        case 0x56: return index - 0x05;
                        case 0x57: return index - 0x08;
                        case 0x58: return index - 0x02;
                        case 0x59: return index - 0x05;
                        case 0x5A: return index - 0x06;
                        case 0x5B: return index - 0x07;
                        case 0x5C: return index - 0x08;
                        // Change byte 0x5D: index 14 gives 13.
                        case 0x5D: return index - 0x01;
                        case 0x5E: return index - 0x01;
                        case 0x5F: return index - 0x06;
                        case 0x60: return index - 0x06;
                        case 0x61: return index - 0x07;
                        case 0x62: return index - 0x06;
                        case 0x63: return index - 0x03;
                        case 0x64: return index - 0x02;
                        case 0x65: return index - 0x06;
                        case 0x66: return index - 0x01;
                        case 0x67: return index - 0x03;
                        case 0x68: return index - 0x03;
                        case 0x69: return index - 0x07;
                        case 0x6A: return index - 0x03;
                        case 0x6B: return index - 0x03;
                        case 0x6C: return index - 0x01;
                        case 0x6D: return index - 0x08;
                        case 0x6E: return index - 0x04;
                        case 0x6F: return index - 0x03;
                        case 0x70: return index - 0x07;
                        case 0x71: return index - 0x04;
                        case 0x72: return index - 0x06;
                        case 0x73: return index - 0x08;
                        case 0x74: return index - 0x01;
                        case 0x75: return index - 0x05;
                        case 0x76: return index - 0x04;
                        case 0x77: return index - 0x04;
                        case 0x78: return index - 0x04;
                        case 0x79: return index - 0x02;
                        case 0x7A: return index - 0x03;
                        case 0x7B: return index - 0x08;
                        case 0x7C: return index - 0x01;
                        case 0x7D: return index - 0x02;
                        case 0x7E: return index - 0x04;
                        case 0x7F: return index - 0x02;
                        case 0x80: return index - 0x05;
                        case 0x81: return index - 0x03;
                        case 0x82: return index - 0x03;
                        case 0x83: return index - 0x04;
                        case 0x84: return index - 0x05;
                        case 0x85: return index - 0x02;
                        case 0x86: return index - 0x03;
                        case 0x87: return index - 0x07;
                        case 0x88: return index - 0x03;
                        case 0x89: return index - 0x06;
                        case 0x8A: return index - 0x07;
                        case 0x8B: return index - 0x05;
                        case 0x8C: return index - 0x08;
                        case 0x8D: return index - 0x03;
                        case 0x8E: return index - 0x07;
                        // Change byte 0x8F: index 12 gives 10.
                        case 0x8F: return index - 0x02;
                        case 0x90: return index - 0x01;
                        case 0x91: return index - 0x04;
                        case 0x92: return index - 0x08;
                        case 0x93: return index - 0x05;
                        case 0x94: return index - 0x03;
                        case 0x95: return index - 0x01;
                        case 0x96: return index - 0x06;
                        case 0x97: return index - 0x02;
                        case 0x98: return index - 0x04;
                        case 0x99: return index - 0x03;
                        case 0x9A: return index - 0x07;
                        case 0x9B: return index - 0x08;
                        case 0x9C: return index - 0x04;
                        case 0x9D: return index - 0x02;
                        case 0x9E: return index - 0x02;
                        case 0x9F: return index - 0x01;
                        case 0xA0: return index - 0x04;
                        case 0xA1: return index - 0x02;
                        case 0xA2: return index - 0x06;
                        case 0xA3: return index - 0x07;
                        case 0xA4: return index - 0x05;
                        case 0xA5: return index - 0x01;
                        case 0xA6: return index - 0x06;
                        case 0xA7: return index - 0x06;
                        case 0xA8: return index - 0x01;
                        case 0xA9: return index - 0x08;
                        case 0xAA: return index - 0x06;
                        case 0xAB: return index - 0x03;
                        case 0xAC: return index - 0x07;
                        case 0xAD: return index - 0x07;
                        case 0xAE: return index - 0x04;
                        case 0xAF: return index - 0x02;
                        case 0xB0: return index - 0x04;
                        case 0xB1: return index - 0x01;
                        case 0xB2: return index - 0x07;
                        case 0xB3: return index - 0x06;
                        case 0xB4: return index - 0x03;
                        case 0xB5: return index - 0x08;
                        case 0xB6: return index - 0x08;
                        case 0xB7: return index - 0x05;
                        case 0xB8: return index - 0x06;
                        case 0xB9: return index - 0x02;
                        case 0xBA: return index - 0x08;
                        case 0xBB: return index - 0x02;
                        case 0xBC: return index - 0x03;
                        case 0xBD: return index - 0x04;
                        case 0xBE: return index - 0x04;
                        case 0xBF: return index - 0x01;
                        case 0xC0: return index - 0x05;
                        // Change byte 0xC1: index 19 gives 12.
                        case 0xC1: return index - 0x07;
                        case 0xC2: return index - 0x02;
                        case 0xC3: return index - 0x07;
                        case 0xC4: return index - 0x06;
                        case 0xC5: return index - 0x01;
                        case 0xC6: return index - 0x05;
                        case 0xC7: return index - 0x08;
                        case 0xC8: return index - 0x06;
                        case 0xC9: return index - 0x02;
                        case 0xCA: return index - 0x04;
                        case 0xCB: return index - 0x04;
                        case 0xCC: return index - 0x04;
                        case 0xCD: return index - 0x04;
                        case 0xCE: return index - 0x04;
                        case 0xCF: return index - 0x05;
                        case 0xD0: return index - 0x07;
                        case 0xD1: return index - 0x06;
                        case 0xD2: return index - 0x05;
                        case 0xD3: return index - 0x03;
                        case 0xD4: return index - 0x04;
                        case 0xD5: return index - 0x04;
                        case 0xD6: return index - 0x07;
                        case 0xD7: return index - 0x04;
                        case 0xD8: return index - 0x02;
                        case 0xD9: return index - 0x02;
                        case 0xDA: return index - 0x02;
                        case 0xDB: return index - 0x03;
                        case 0xDC: return index - 0x01;
                        case 0xDD: return index - 0x04;
                        case 0xDE: return index - 0x04;
                        case 0xDF: return index - 0x06;
                        case 0xE0: return index - 0x05;
                        case 0xE1: return index - 0x05;
                        case 0xE2: return index - 0x06;
                        case 0xE3: return index - 0x08;
                        case 0xE4: return index - 0x06;
                        case 0xE5: return index - 0x06;
                        case 0xE6: return index - 0x05;
                        case 0xE7: return index - 0x04;
                        case 0xE8: return index - 0x05;
                        case 0xE9: return index - 0x07;
                        case 0xEA: return index - 0x01;
                        case 0xEB: return index - 0x01;
                        case 0xEC: return index - 0x04;
                        case 0xED: return index - 0x04;
                        case 0xEE: return index - 0x01;
                        case 0xEF: return index - 0x03;
                        case 0xF0: return index - 0x07;
                        case 0xF1: return index - 0x04;
                        case 0xF2: return index - 0x04;
                        case 0xF3: return index - 0x06;
                        case 0xF4: return index - 0x08;
                        case 0xF5: return index - 0x01;
                        case 0xF6: return index - 0x06;
                        case 0xF7: return index - 0x01;
                        case 0xF8: return index - 0x08;
                        case 0xF9: return index - 0x06;
                        case 0xFA: return index - 0x05;
                        case 0xFB: return index - 0x04;
                        case 0xFC: return index - 0x07;
                        case 0xFD: return index - 0x02;
                        case 0xFE: return index - 0x07;
                        // The default covers 0xFF and steps back 2.
                        default: return index - 0x02;
                    }
                }
            }
            else
            {
                // Near the start (index at most 10) with more than 10 positions left: only forward
                // steps are used, since a step back of up to 8 could fall below 0.
                if (l > 0x0A)
                {
                    // From Encode, position 0 always lands in this table, because the length is at
                    // least 11.
                    switch (rawCode)
                    {
                        // Trace: index 0, change byte 0x00 gives partner 3.
                        case 0x00: return index + 0x03;
                        // Change byte 0x01 gives the largest step, 8: index 2 of a 20-byte array
                        // gives 10.
                        case 0x01: return index + 0x08;
                        case 0x02: return index + 0x01;
                        case 0x03: return index + 0x07;
                        case 0x04: return index + 0x03;
                        case 0x05: return index + 0x01;
                        case 0x06: return index + 0x01;
                        case 0x07: return index + 0x03;
                        case 0x08: return index + 0x07;
                        case 0x09: return index + 0x04;
                        case 0x0A: return index + 0x07;
                        case 0x0B: return index + 0x08;
                        case 0x0C: return index + 0x05;
                        case 0x0D: return index + 0x03;
                        case 0x0E: return index + 0x07;
                        case 0x0F: return index + 0x03;
                        case 0x10: return index + 0x03;
                        case 0x11: return index + 0x02;
                        case 0x12: return index + 0x07;
                        case 0x13: return index + 0x02;
                        case 0x14: return index + 0x04;
                        case 0x15: return index + 0x06;
                        case 0x16: return index + 0x04;
                        case 0x17: return index + 0x03;
                        case 0x18: return index + 0x05;
                        case 0x19: return index + 0x03;
                        case 0x1A: return index + 0x05;
                        case 0x1B: return index + 0x07;
                        case 0x1C: return index + 0x03;
                        case 0x1D: return index + 0x06;
                        case 0x1E: return index + 0x07;
                        case 0x1F: return index + 0x07;
                        case 0x20: return index + 0x04;
                        case 0x21: return index + 0x06;
                        case 0x22: return index + 0x05;
                        case 0x23: return index + 0x03;
                        case 0x24: return index + 0x06;
                        case 0x25: return index + 0x03;
                        case 0x26: return index + 0x01;
                        case 0x27: return index + 0x06;
                        case 0x28: return index + 0x02;
                        case 0x29: return index + 0x06;
                        case 0x2A: return index + 0x01;
                        case 0x2B: return index + 0x01;
                        case 0x2C: return index + 0x03;
                        case 0x2D: return index + 0x03;
                        case 0x2E: return index + 0x06;
                        case 0x2F: return index + 0x03;
                        // Change byte 0x30: index 5 of a 16-byte array gives 9, inside the 16
                        // positions.
                        case 0x30: return index + 0x04;
                        case 0x31: return index + 0x07;
                        case 0x32: return index + 0x04;
                        case 0x33: return index + 0x03;
                        case 0x34: return index + 0x08;
                        case 0x35: return index + 0x07;
                        case 0x36: return index + 0x01;
                        case 0x37: return index + 0x05;
                        case 0x38: return index + 0x05;
                        case 0x39: return index + 0x07;
                        case 0x3A: return index + 0x03;
                        case 0x3B: return index + 0x08;
                        case 0x3C: return index + 0x05;
                        case 0x3D: return index + 0x03;
                        case 0x3E: return index + 0x01;
                        case 0x3F: return index + 0x02;
                        case 0x40: return index + 0x06;
                        case 0x41: return index + 0x01;
                        case 0x42: return index + 0x04;
                        case 0x43: return index + 0x07;
                        case 0x44: return index + 0x06;
                        case 0x45: return index + 0x04;
                        case 0x46: return index + 0x06;
                        case 0x47: return index + 0x01;
                        case 0x48: return index + 0x01;
                        case 0x49: return index + 0x02;
                        case 0x4A: return index + 0x01;
                        case 0x4B: return index + 0x06;
                        case 0x4C: return index + 0x06;
                        case 0x4D: return index + 0x04;
                        case 0x4E: return index + 0x08;
                        case 0x4F: return index + 0x02;
                        case 0x50: return index + 0x06;
                        case 0x51: return index + 0x02;
                        case 0x52: return index + 0x04;
                        case 0x53: return index + 0x05;
                        case 0x54: return index + 0x02;
                        case 0x55: return index + 0x05;
                        case 0x56: return index + 0x07;
                        case 0x57: return index + 0x06;
                        case 0x58: return index + 0x05;
                        case 0x59: return index + 0x01;
                        case 0x5A: return index + 0x07;
                        case 0x5B: return index + 0x08;
                        case 0x5C: return index + 0x01;
                        case 0x5D: return index + 0x02;
                        case 0x5E: return index + 0x01;
                        case 0x5F: return index + 0x07;
                        case 0x60: return index + 0x06;
                        case 0x61: return index + 0x07;
                        case 0x62: return index + 0x03;
                        case 0x63: return index + 0x03;
                        case 0x64: return index + 0x08;
                        case 0x65: return index + 0x07;
                        case 0x66: return index + 0x05;
                        case 0x67: return index + 0x08;
                        case 0x68: return index + 0x02;
                        case 0x69: return index + 0x04;
                        case 0x6A: return index + 0x02;
                        case 0x6B: return index + 0x07;
                        case 0x6C: return index + 0x07;
                        case 0x6D: return index + 0x04;
                        case 0x6E: return index + 0x07;
                        case 0x6F: return index + 0x02;
                        case 0x70: return index + 0x07;
                        case 0x71: return index + 0x01;
                        case 0x72: return index + 0x02;
                        case 0x73: return index + 0x03;
                        case 0x74: return index + 0x07;
                        case 0x75: return index + 0x05;
                        case 0x76: return index + 0x01;
                        case 0x77: return index + 0x02;
                        case 0x78: return index + 0x02;
                        case 0x79: return index + 0x07;
                        case 0x7A: return index + 0x02;
                        case 0x7B: return index + 0x06;
                        case 0x7C: return index + 0x06;
                        case 0x7D: return index + 0x06;
                        case 0x7E: return index + 0x01;
                        case 0x7F: return index + 0x07;
                        // Change byte 0x80: index 0 gives 1.
                        case 0x80: return index + 0x01;
                        case 0x81: return index + 0x02;
                        case 0x82: return index + 0x08;
                        case 0x83: return index + 0x08;
                        case 0x84: return index + 0x01;
                        case 0x85: return index + 0x05;
                        case 0x86: return index + 0x03;
                        case 0x87: return index + 0x07;
                        case 0x88: return index + 0x06;
                        case 0x89: return index + 0x05;
                        case 0x8A: return index + 0x03;
                        case 0x8B: return index + 0x06;
                        case 0x8C: return index + 0x03;
                        case 0x8D: return index + 0x01;
                        case 0x8E: return index + 0x07;
                        case 0x8F: return index + 0x02;
                        case 0x90: return index + 0x03;
                        case 0x91: return index + 0x06;
                        case 0x92: return index + 0x01;
                        case 0x93: return index + 0x08;
                        case 0x94: return index + 0x08;
                        case 0x95: return index + 0x06;
                        case 0x96: return index + 0x08;
                        case 0x97: return index + 0x02;
                        case 0x98: return index + 0x06;
                        case 0x99: return index + 0x02;
                        case 0x9A: return index + 0x02;
                        case 0x9B: return index + 0x01;
                        case 0x9C: return index + 0x06;
                        case 0x9D: return index + 0x08;
                        case 0x9E: return index + 0x02;
                        case 0x9F: return index + 0x04;
                        case 0xA0: return index + 0x04;
                        case 0xA1: return index + 0x03;
                        case 0xA2: return index + 0x06;
                        case 0xA3: return index + 0x06;
                        case 0xA4: return index + 0x05;
                        case 0xA5: return index + 0x08;
                        case 0xA6: return index + 0x01;
                        case 0xA7: return index + 0x03;
                        case 0xA8: return index + 0x06;
                        case 0xA9: return index + 0x04;
                        case 0xAA: return index + 0x06;
                        case 0xAB: return index + 0x03;
                        case 0xAC: return index + 0x02;
                        case 0xAD: return index + 0x04;
                        case 0xAE: return index + 0x07;
                        case 0xAF: return index + 0x02;
                        case 0xB0: return index + 0x08;
                        case 0xB1: return index + 0x01;
                        // Change byte 0xB2: index 6 gives 9.
                        case 0xB2: return index + 0x03;
                        case 0xB3: return index + 0x01;
                        case 0xB4: return index + 0x06;
                        case 0xB5: return index + 0x01;
                        case 0xB6: return index + 0x08;
                        case 0xB7: return index + 0x04;
                        case 0xB8: return index + 0x02;
                        case 0xB9: return index + 0x06;
                        case 0xBA: return index + 0x02;
                        case 0xBB: return index + 0x08;
                        case 0xBC: return index + 0x04;
                        case 0xBD: return index + 0x02;
                        case 0xBE: return index + 0x02;
                        case 0xBF: return index + 0x06;
                        case 0xC0: return index + 0x03;
                        case 0xC1: return index + 0x08;
                        case 0xC2: return index + 0x02;
                        case 0xC3: return index + 0x08;
                        case 0xC4: return index + 0x03;
                        case 0xC5: return index + 0x02;
                        case 0xC6: return index + 0x06;
                        case 0xC7: return index + 0x03;
                        case 0xC8: return index + 0x05;
                        case 0xC9: return index + 0x07;
                        case 0xCA: return index + 0x02;
                        case 0xCB: return index + 0x05;
                        case 0xCC: return index + 0x08;
                        case 0xCD: return index + 0x06;
                        case 0xCE: return index + 0x01;
                        case 0xCF: return index + 0x03;
                        case 0xD0: return index + 0x03;
                        case 0xD1: return index + 0x01;
                        case 0xD2: return index + 0x01;
                        case 0xD3: return index + 0x06;
                        case 0xD4: return index + 0x05;
                        case 0xD5: return index + 0x02;
                        case 0xD6: return index + 0x07;
                        case 0xD7: return index + 0x04;
                        case 0xD8: return index + 0x04;
                        case 0xD9: return index + 0x03;
                        case 0xDA: return index + 0x04;
                        case 0xDB: return index + 0x07;
                        case 0xDC: return index + 0x07;
                        case 0xDD: return index + 0x02;
                        case 0xDE: return index + 0x07;
                        case 0xDF: return index + 0x04;
                        case 0xE0: return index + 0x03;
                        case 0xE1: return index + 0x08;
                        case 0xE2: return index + 0x01;
                        case 0xE3: return index + 0x03;
                        case 0xE4: return index + 0x02;
                        case 0xE5: return index + 0x08;
                        case 0xE6: return index + 0x07;
                        case 0xE7: return index + 0x07;
                        case 0xE8: return index + 0x04;
                        case 0xE9: return index + 0x01;
                        case 0xEA: return index + 0x04;
                        case 0xEB: return index + 0x07;
                        case 0xEC: return index + 0x07;
                        case 0xED: return index + 0x03;
                        case 0xEE: return index + 0x04;
                        case 0xEF: return index + 0x05;
                        case 0xF0: return index + 0x06;
                        case 0xF1: return index + 0x07;
                        case 0xF2: return index + 0x05;
                        case 0xF3: return index + 0x04;
                        case 0xF4: return index + 0x02;
                        case 0xF5: return index + 0x05;
                        case 0xF6: return index + 0x02;
                        case 0xF7: return index + 0x01;
                        case 0xF8: return index + 0x01;
                        case 0xF9: return index + 0x07;
                        case 0xFA: return index + 0x04;
                        case 0xFB: return index + 0x01;
                        case 0xFC: return index + 0x06;
                        case 0xFD: return index + 0x07;
                        case 0xFE: return index + 0x05;
                        // The default covers 0xFF and steps forward 4.
                        default: return index + 0x04;
                    }
                }
                else
                {
                    // Both ends are close, which needs a short array. A step of one either way
                    // stays in range when index has a neighbour on each side.
                    if (l > 0x01 && i > 0x00)
                    {
                        // The top bit of the change byte picks the direction: 0x7F steps back and
                        // 0x80 steps forward. For example, length 15 and index 8 give l = 7, and
                        // 0x10 gives 7.
                        if (rawCode < 0x80)
                            return index - 0x01;
                        else
                            return index + 0x01;
                    }
                    else
                    {
                        // Returns position 0 rather than index. At index 0 that is a swap with
                        // itself; at the last position (l = 1) the byte swaps with position 0.
                        // From Encode this happens only under High with length 11 at index 10.
                        return 0x00;
                    }
                }
            }
        }
    }
}
