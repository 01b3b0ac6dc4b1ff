namespace QUARAREN.Security
{
	public class ChainDecoder : SecurityEncoder
	{
		// Fields
		private KeyCode keyCode;
		private byte[] cBox;
		private byte[] sBox;
		private byte[] reSBox;
		private readonly byte[] baseSBox = new byte[]{0x49, 0x01, 0x43, 0x6E, 0xB1, 0x63, 0x91, 0x0E, 0xB2, 0x99, 0xF6, 0x29, 0xA2, 0x1F, 0x9C, 0x51, 0x3C, 0x82, 0x48, 0xD6, 0x4C, 0x35, 0x33, 0xFC, 0x27, 0xD2, 0xAD, 0x6A, 0x60, 0xD4, 0x59, 0xCC, 0xE9, 0x2E, 0xA5, 0xBF, 0xFB, 0xDB, 0x71, 0xCE, 0x6F, 0xFE, 0x89, 0x90, 0x54, 0x81, 0x1B, 0x0C, 0xE7, 0x62, 0x9E, 0xCB, 0x0F, 0xE4, 0xA3, 0xC4, 0x5D, 0x3F, 0x73, 0x79, 0xDC, 0x56, 0x11, 0x3A, 0x08, 0xDD, 0x37, 0xA9, 0x6B, 0x7E, 0x2B, 0x4F, 0xED, 0x88, 0x4B, 0x31, 0xD9, 0xB0, 0x52, 0xE0, 0x1D, 0xEC, 0x8E, 0x07, 0xB6, 0x87, 0x95, 0x94, 0x66, 0x05, 0x2F, 0x12, 0xB9, 0xFD, 0xD7, 0xA6, 0xF3, 0x41, 0xA0, 0x2C, 0x0D, 0x30, 0x10, 0xBD, 0x38, 0xCA, 0x23, 0x9D, 0x65, 0x80, 0xB5, 0x44, 0x4A, 0x83, 0x22, 0x70, 0x20, 0x46, 0x5F, 0x9B, 0x67, 0xF7, 0xB8, 0x97, 0xA8, 0xCD, 0x53, 0x3D, 0x5B, 0xE2, 0xEB, 0x06, 0x9F, 0x9A, 0x76, 0xD8, 0xFF, 0xBC, 0xB4, 0x84, 0xB3, 0xA1, 0x5A, 0xDA, 0x92, 0xC0, 0xF1, 0x45, 0x0B, 0x57, 0x32, 0xF5, 0x36, 0x74, 0x47, 0xAB, 0x7C, 0x40, 0x7B, 0xAE, 0xC5, 0xDE, 0x8F, 0x14, 0x5E, 0xC6, 0xF2, 0xAF, 0xE6, 0x15, 0x6C, 0xC8, 0x1C, 0xF4, 0xEE, 0xE1, 0x00, 0x28, 0x7A, 0x96, 0x26, 0xC3, 0x69, 0x8C, 0x09, 0x6D, 0xD1, 0x7F, 0x93, 0x13, 0x19, 0x17, 0xD5, 0x8D, 0xE5, 0x78, 0x21, 0xEA, 0x58, 0xC2, 0xF9, 0xB7, 0x03, 0x34, 0x42, 0xBB, 0xE3, 0xCF, 0x2A, 0x3E, 0x39, 0x98, 0x77, 0x55, 0xD3, 0x1A, 0x3B, 0xAA, 0xFA, 0xBE, 0x24, 0xA7, 0x18, 0x2D, 0xD0, 0xBA, 0x72, 0x4E, 0x50, 0xF0, 0xC7, 0x5C, 0x02, 0x16, 0x7D, 0xAC, 0x0A, 0x8B, 0xEF, 0x1E, 0x64, 0xC1, 0x61, 0xE8, 0x85, 0xA4, 0x68, 0x25, 0x8A, 0x86, 0xDF, 0x04, 0x75, 0xF8, 0x4D, 0xC9};

		// Constructors
        public ChainDecoder(byte[] passwordKey, byte[] additionalKey, SecurityLevel defaultSecurityLevel) : base(defaultSecurityLevel)
		{
			this.SetKeyCode(new KeyCode(passwordKey, additionalKey));
		}
        public void SetKeyCode(KeyCode keyCode)
        {
            this.keyCode = keyCode;
            var tempByte = this.keyCode.GetNextByte();
            this.cBox = new byte[256];
            for (var i = 0; i < 256; i++)
            {
                this.cBox[(byte)(i + tempByte)] = (byte)i;
            }
            this.sBox = (byte[])this.baseSBox.Clone();
            tempByte = this.keyCode.GetNextByte();
            for (var j = 0; j < 256; j++)
            {
                this.sBox[j] = (byte)(this.sBox[j] + tempByte);
            }
            if (this.SecurityLevel != SecurityLevel.Low)
            {
                tempByte = this.keyCode.GetNextByte();
                for (var k = 0; k < 256; k++)
                {
                    this.sBox[k] = (byte)(this.sBox[k] + tempByte);
                }
                tempByte = this.keyCode.GetNextByte();
                for (var m = 0; m < 256; m++)
                {
                    this.sBox[m] = (byte)(this.sBox[m] + tempByte);
                }
                if (this.SecurityLevel == SecurityLevel.High)
                {
                    tempByte = this.keyCode.GetNextByte();
                    for (var n = 0; n < 256; n++)
                    {
                        this.sBox[n] = (byte)(this.sBox[n] + tempByte);
                    }
                    tempByte = this.keyCode.GetNextByte();
                    for (var p = 0; p < 256; p++)
                    {
                        this.sBox[p] = (byte)(this.sBox[p] + tempByte);
                    }
                }
            }
            this.reSBox = new byte[256];
            for (var q = 0; q < 256; q++)
            {
                this.reSBox[this.sBox[q]] = (byte)q;
            }
        }
		
        // Methods
        public override byte[] Encode(byte[] bytesToDecode)
        {
            var data = new byte[bytesToDecode.Length];
            for (var i = 0; i < bytesToDecode.Length; i++)
            {
                data[i] = bytesToDecode[i];
            }
            if (bytesToDecode.Length > 10)
            {
                if (this.SecurityLevel == SecurityLevel.High)
                {
                    var length = data.Length;
                    var changeBytes = new byte[length];
                    for (var j = 0; j < changeBytes.Length; j++)
                    {
                        changeBytes[j] = this.keyCode.GetNextChangeByte();
                    }
                    for (var k = length - 1; k >= 0; k--)
                    {
                        var temp = data[k];
                        var index = this.ChangeCode(changeBytes[k], k, length);
                        data[k] = data[index];
                        data[index] = temp;
                    }

                }
                else if (this.SecurityLevel == SecurityLevel.Medium)
                {
                    int length = data.Length;
                    int start;
                    byte[] changeBytes;
                    if ((length % 3) == 2)
                    {
                        start = length - 2;
                        changeBytes = new byte[(length / 3) + 1];
                        for (int n = 0; n < changeBytes.Length; n++)
                        {
                            changeBytes[n] = this.keyCode.GetNextChangeByte();
                        }
                    }
                    else if ((length%3) == 1)
                    {
                        start = length - 1;
                        changeBytes = new byte[(length/3) + 1];
                        for (int n = 0; n < changeBytes.Length; n++)
                        {
                            changeBytes[n] = this.keyCode.GetNextChangeByte();
                        }
                    }
                    else
                    {
                        start = length - 3;
                        changeBytes = new byte[length/3];
                        for (int n = 0; n < changeBytes.Length; n++)
                        {
                            changeBytes[n] = this.keyCode.GetNextChangeByte();
                        }
                    }
                    for (int k = start; k >= 0; k -= 3)
                    {
                        byte temp = data[k];
                        int index = this.ChangeCode(changeBytes[k/3], k, length);
                        data[k] = data[index];
                        data[index] = temp;
                    }
                }
            }
            byte previous = 0;
            for (var i = 0; i < data.Length; i++)
            {
                switch (this.SecurityLevel)
                {
                    case SecurityLevel.Low:
                        {
                            var code = this.keyCode.GetNextByte();
                            switch (code)
                            {
                                case 0:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[55]);
                                        break;
                                    }
                                case 1:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 2:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 3:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 35)];
                                        break;
                                    }
                                case 4:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 5:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 6:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 7:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 8:
                                    {
                                        data[i] = (byte)(data[i] - 104);
                                        break;
                                    }
                                case 9:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[247]);
                                        break;
                                    }
                                case 10:
                                    {
                                        data[i] = (byte)(data[i] + 51);
                                        break;
                                    }
                                case 11:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 12:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[190])];
                                        break;
                                    }
                                case 13:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[139])];
                                        break;
                                    }
                                case 14:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 15:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 16:
                                    {
                                        data[i] = (byte)(data[i] + 90);
                                        break;
                                    }
                                case 17:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 18:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 95)];
                                        break;
                                    }
                                case 19:
                                    {
                                        data[i] = (byte)(data[i] - 200);
                                        break;
                                    }
                                case 20:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 21:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 22:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 23:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 24:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 25:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[247]);
                                        break;
                                    }
                                case 26:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 84)];
                                        break;
                                    }
                                case 27:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[89]);
                                        break;
                                    }
                                case 28:
                                    {
                                        data[i] = (byte)(data[i] - 244);
                                        break;
                                    }
                                case 29:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 30:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 31:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 32:
                                    {
                                        data[i] = (byte)(data[i] + 231);
                                        break;
                                    }
                                case 33:
                                    {
                                        data[i] = (byte)(data[i] - 58);
                                        break;
                                    }
                                case 34:
                                    {
                                        data[i] = (byte)(data[i] - 144);
                                        break;
                                    }
                                case 35:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[76])];
                                        break;
                                    }
                                case 36:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 13)];
                                        break;
                                    }
                                case 37:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 38:
                                    {
                                        data[i] = (byte)(data[i] + 230);
                                        break;
                                    }
                                case 39:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 196)];
                                        break;
                                    }
                                case 40:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 41:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 42:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 43:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 44:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 45:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 12)];
                                        break;
                                    }
                                case 46:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 95)];
                                        break;
                                    }
                                case 47:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 48:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 49:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[18])];
                                        break;
                                    }
                                case 50:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 51:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 52:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 53:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 54:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 55:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 56:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 57:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 58:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 59:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 60:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[98])];
                                        break;
                                    }
                                case 61:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 62:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 63:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[198]);
                                        break;
                                    }
                                case 64:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 59)];
                                        break;
                                    }
                                case 65:
                                    {
                                        data[i] = (byte)(data[i] - 75);
                                        break;
                                    }
                                case 66:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 67:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[60]);
                                        break;
                                    }
                                case 68:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 69:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 70:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[170]);
                                        break;
                                    }
                                case 71:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[226]);
                                        break;
                                    }
                                case 72:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 73:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 74:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 75:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 76:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[11]);
                                        break;
                                    }
                                case 77:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[254]);
                                        break;
                                    }
                                case 78:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 79:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 80:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 81:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 82:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[180])];
                                        break;
                                    }
                                case 83:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 84:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[241])];
                                        break;
                                    }
                                case 85:
                                    {
                                        data[i] = (byte)(data[i] + 70);
                                        break;
                                    }
                                case 86:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 87:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[43]);
                                        break;
                                    }
                                case 88:
                                    {
                                        data[i] = (byte)(data[i] + 27);
                                        break;
                                    }
                                case 89:
                                    {
                                        data[i] = (byte)(data[i] - 208);
                                        break;
                                    }
                                case 90:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 91:
                                    {
                                        data[i] = (byte)(data[i] - 26);
                                        break;
                                    }
                                case 92:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[112]);
                                        break;
                                    }
                                case 93:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 161)];
                                        break;
                                    }
                                case 94:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[208]);
                                        break;
                                    }
                                case 95:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 96:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[20]);
                                        break;
                                    }
                                case 97:
                                    {
                                        data[i] = (byte)(data[i] + 233);
                                        break;
                                    }
                                case 98:
                                    {
                                        data[i] = (byte)(data[i] + 253);
                                        break;
                                    }
                                case 99:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 100:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[120])];
                                        break;
                                    }
                                case 101:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[214])];
                                        break;
                                    }
                                case 102:
                                    {
                                        data[i] = (byte)(data[i] - 209);
                                        break;
                                    }
                                case 103:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[5])];
                                        break;
                                    }
                                case 104:
                                    {
                                        data[i] = (byte)(data[i] + 116);
                                        break;
                                    }
                                case 105:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[142])];
                                        break;
                                    }
                                case 106:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 107:
                                    {
                                        data[i] = (byte)(data[i] - 115);
                                        break;
                                    }
                                case 108:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 109:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 110:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[70])];
                                        break;
                                    }
                                case 111:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 112:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 134)];
                                        break;
                                    }
                                case 113:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 114:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 115:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 116:
                                    {
                                        data[i] = (byte)(data[i] - 228);
                                        break;
                                    }
                                case 117:
                                    {
                                        data[i] = (byte)(data[i] - 1);
                                        break;
                                    }
                                case 118:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 119:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 120:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 121:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 72)];
                                        break;
                                    }
                                case 122:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 142)];
                                        break;
                                    }
                                case 123:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 124:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 125:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[243])];
                                        break;
                                    }
                                case 126:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 160)];
                                        break;
                                    }
                                case 127:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[89]);
                                        break;
                                    }
                                case 128:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[91]);
                                        break;
                                    }
                                case 129:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 130:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[134]);
                                        break;
                                    }
                                case 131:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 132:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 133:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[86])];
                                        break;
                                    }
                                case 134:
                                    {
                                        data[i] = (byte)(data[i] + 216);
                                        break;
                                    }
                                case 135:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 136:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 228)];
                                        break;
                                    }
                                case 137:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[94]);
                                        break;
                                    }
                                case 138:
                                    {
                                        data[i] = (byte)(data[i] - 176);
                                        break;
                                    }
                                case 139:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 140:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 226)];
                                        break;
                                    }
                                case 141:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[101]);
                                        break;
                                    }
                                case 142:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 21)];
                                        break;
                                    }
                                case 143:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 144:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 38)];
                                        break;
                                    }
                                case 145:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 185)];
                                        break;
                                    }
                                case 146:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 147:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 211)];
                                        break;
                                    }
                                case 148:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 149:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 150:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 151:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 76)];
                                        break;
                                    }
                                case 152:
                                    {
                                        data[i] = (byte)(data[i] - 165);
                                        break;
                                    }
                                case 153:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 48)];
                                        break;
                                    }
                                case 154:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 155:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[176])];
                                        break;
                                    }
                                case 156:
                                    {
                                        data[i] = (byte)(data[i] - 177);
                                        break;
                                    }
                                case 157:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 158:
                                    {
                                        data[i] = (byte)(data[i] + 132);
                                        break;
                                    }
                                case 159:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[239])];
                                        break;
                                    }
                                case 160:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 161:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 162:
                                    {
                                        data[i] = (byte)(data[i] - 211);
                                        break;
                                    }
                                case 163:
                                    {
                                        data[i] = (byte)(data[i] + 239);
                                        break;
                                    }
                                case 164:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 165:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 215)];
                                        break;
                                    }
                                case 166:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 167:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 168:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 169:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 170:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[208]);
                                        break;
                                    }
                                case 171:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 172:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[185]);
                                        break;
                                    }
                                case 173:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 174:
                                    {
                                        data[i] = (byte)(data[i] - 59);
                                        break;
                                    }
                                case 175:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 176:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 177:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 178:
                                    {
                                        data[i] = (byte)(data[i] + 197);
                                        break;
                                    }
                                case 179:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[31])];
                                        break;
                                    }
                                case 180:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[219]);
                                        break;
                                    }
                                case 181:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 41)];
                                        break;
                                    }
                                case 182:
                                    {
                                        data[i] = (byte)(data[i] + 27);
                                        break;
                                    }
                                case 183:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 184:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[126])];
                                        break;
                                    }
                                case 185:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[130])];
                                        break;
                                    }
                                case 186:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[214]);
                                        break;
                                    }
                                case 187:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 201)];
                                        break;
                                    }
                                case 188:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[95])];
                                        break;
                                    }
                                case 189:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 190:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 101)];
                                        break;
                                    }
                                case 191:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 192:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 193:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 194:
                                    {
                                        data[i] = (byte)(data[i] + 205);
                                        break;
                                    }
                                case 195:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 196:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 197:
                                    {
                                        data[i] = (byte)(data[i] + 61);
                                        break;
                                    }
                                case 198:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[209]);
                                        break;
                                    }
                                case 199:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[14]);
                                        break;
                                    }
                                case 200:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 201:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 202:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 203:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 204:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 205:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 206:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 207:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[92]);
                                        break;
                                    }
                                case 208:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 209:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 210:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 211:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 97)];
                                        break;
                                    }
                                case 212:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[243])];
                                        break;
                                    }
                                case 213:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 214:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[12]);
                                        break;
                                    }
                                case 215:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[62]);
                                        break;
                                    }
                                case 216:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[170]);
                                        break;
                                    }
                                case 217:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[90]);
                                        break;
                                    }
                                case 218:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 219:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 220:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[215])];
                                        break;
                                    }
                                case 221:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[135])];
                                        break;
                                    }
                                case 222:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 223:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 224:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 225:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[244])];
                                        break;
                                    }
                                case 226:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 227:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 228:
                                    {
                                        data[i] = (byte)(data[i] - 113);
                                        break;
                                    }
                                case 229:
                                    {
                                        data[i] = (byte)(data[i] - 40);
                                        break;
                                    }
                                case 230:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 103)];
                                        break;
                                    }
                                case 231:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 232:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 233:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 234:
                                    {
                                        data[i] = (byte)(data[i] + 126);
                                        break;
                                    }
                                case 235:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.sBox[129])];
                                        break;
                                    }
                                case 236:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[47])];
                                        break;
                                    }
                                case 237:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[16])];
                                        break;
                                    }
                                case 238:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 239:
                                    {
                                        data[i] = (byte)(data[i] + 220);
                                        break;
                                    }
                                case 240:
                                    {
                                        data[i] = (byte)(data[i] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 241:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 242:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 27)];
                                        break;
                                    }
                                case 243:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 244:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 245:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[105])];
                                        break;
                                    }
                                case 246:
                                    {
                                        data[i] = (byte)(data[i] + 98);
                                        break;
                                    }
                                case 247:
                                    {
                                        data[i] = (byte)(data[i] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 248:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[29]);
                                        break;
                                    }
                                case 249:
                                    {
                                        data[i] = (byte)(data[i] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 250:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 251:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] - 33)];
                                        break;
                                    }
                                case 252:
                                    {
                                        data[i] = (byte)(data[i] + 117);
                                        break;
                                    }
                                case 253:
                                    {
                                        data[i] = (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 254:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + this.sBox[94])];
                                        break;
                                    }
                                case 255:
                                    {
                                        data[i] = this.cBox[(byte)(data[i] + 80)];
                                        break;
                                    }
                            }
                            break;
                        }
                    case SecurityLevel.Medium:
                        {
                            var code = (byte)(this.keyCode.GetNextByte() + previous);
                            data[i] = this.reSBox[this.reSBox[data[i]]];
                            switch (code)
                            {
                                case 0:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 3, data)])];
                                        break;
                                    }
                                case 1:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 2:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[0xAC] - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 3:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.TryGetByte(i, i - 3, data) + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 4:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x34] + this.sBox[this.TryGetByte(i, i - 2, data)])];
                                        break;
                                    }
                                case 5:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 8u)];
                                        break;
                                    }
                                case 6:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[0x41] + this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 7:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 144)];
                                        break;
                                    }
                                case 8:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[0xF6] + this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 9:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0xF1])];
                                        break;
                                    }
                                case 10:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 126 + this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 11:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[12] + this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 12:
                                    {
                                        previous = data[i] = (byte)(data[i] - 60 - this.sBox[this.TryGetByte(i, i - 2, data)]);
                                        break;
                                    }
                                case 13:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x36] - this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 14:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 185 - this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 15:
                                    {
                                        previous = data[i] = (byte)(data[i] + 219);
                                        break;
                                    }
                                case 16:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 17:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 220 + this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 18:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[0xE7]);
                                        break;
                                    }
                                case 19:
                                    {
                                        previous = data[i] = (byte)(data[i] + 80u);
                                        break;
                                    }
                                case 20:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 2, data)]);
                                        break;
                                    }
                                case 21:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 22:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 3, data));
                                        break;
                                    }
                                case 23:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 210)];
                                        break;
                                    }
                                case 24:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 1, data))];
                                        break;
                                    }
                                case 25:
                                    {
                                        previous = data[i] = (byte)(data[i] + 205 - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 26:
                                    {
                                        previous = data[i] = (byte)(data[i] - 89 + this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 27:
                                    {
                                        previous = data[i] = (byte)(data[i] + 93 - this.sBox[this.TryGetByte(i, i - 2, data)]);
                                        break;
                                    }
                                case 28:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 3, data));
                                        break;
                                    }
                                case 29:
                                    {
                                        previous = data[i] = (byte)(data[i] + 165);
                                        break;
                                    }
                                case 30:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 2, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 31:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 3, data))];
                                        break;
                                    }
                                case 32:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 33:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 4, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 34:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 1, data))];
                                        break;
                                    }
                                case 35:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 36:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 1, data) + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 37:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 38:
                                    {
                                        previous = data[i] = (byte)(data[i] - 237 + this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 39:
                                    {
                                        previous = data[i] = (byte)(data[i] - 24);
                                        break;
                                    }
                                case 40:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 41:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 103 - this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 42:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 43:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 44:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 1, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 45:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 46:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 169 - this.TryGetByte(i, i - 3, data))];
                                        break;
                                    }
                                case 47:
                                    {
                                        previous = data[i] = (byte)(data[i] - 24 - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 48:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[0x30] + this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 49:
                                    {
                                        previous = data[i] = (byte)(data[i] - 32 + this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 50:
                                    {
                                        previous = data[i] = (byte)(data[i] + 124 - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 51:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 25 - this.TryGetByte(i, i - 1, data))];
                                        break;
                                    }
                                case 52:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[0x26] + this.sBox[this.TryGetByte(i, i - 2, data)]);
                                        break;
                                    }
                                case 53:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 54:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 55:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[0x21]);
                                        break;
                                    }
                                case 56:
                                    {
                                        previous = data[i] = (byte)(data[i] - 170 - this.sBox[this.TryGetByte(i, i - 2, data)]);
                                        break;
                                    }
                                case 57:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 51 - this.TryGetByte(i, i - 1, data))];
                                        break;
                                    }
                                case 58:
                                    {
                                        previous = data[i] = (byte)(data[i] - 180 - this.sBox[this.TryGetByte(i, i - 3, data)]);
                                        break;
                                    }
                                case 59:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0xF8] - this.sBox[this.TryGetByte(i, i - 1, data)])];
                                        break;
                                    }
                                case 60:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x22] + this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 61:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 62:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 1, data))];
                                        break;
                                    }
                                case 63:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0xE9])];
                                        break;
                                    }
                                case 64:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[7] - this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 65:
                                    {
                                        previous = data[i] = (byte)(data[i] + 44);
                                        break;
                                    }
                                case 66:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x88] - this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 67:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0x41])];
                                        break;
                                    }
                                case 68:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 209 - this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 69:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 70:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 71:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 72:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 16)];
                                        break;
                                    }
                                case 73:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 41 - this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 74:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 1, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 75:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 2, data)]);
                                        break;
                                    }
                                case 76:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 124)];
                                        break;
                                    }
                                case 77:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 78:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0xE5])];
                                        break;
                                    }
                                case 79:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[0xDB] - this.TryGetByte(i, i - 2, data));
                                        break;
                                    }
                                case 80:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 81:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 2, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 82:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x8B] - this.sBox[this.TryGetByte(i, i - 2, data)])];
                                        break;
                                    }
                                case 83:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 3, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 84:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 168 - this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 85:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0xF1])];
                                        break;
                                    }
                                case 86:
                                    {
                                        previous = data[i] = (byte)(data[i] + 145 - this.TryGetByte(i, i - 1, data));
                                        break;
                                    }
                                case 87:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.TryGetByte(i, i - 1, data));
                                        break;
                                    }
                                case 88:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 82)];
                                        break;
                                    }
                                case 89:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 90:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0xC9] - this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 91:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 92:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 221 - this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 93:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 3, data)]);
                                        break;
                                    }
                                case 94:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[0x99] - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 95:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0x29])];
                                        break;
                                    }
                                case 96:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0x73])];
                                        break;
                                    }
                                case 97:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[0x4D]);
                                        break;
                                    }
                                case 98:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 99:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.TryGetByte(i, i - 1, data));
                                        break;
                                    }
                                case 100:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 101:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 102:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 120 - this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 103:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 3, data)])];
                                        break;
                                    }
                                case 104:
                                    {
                                        previous = data[i] = (byte)(data[i] + 90);
                                        break;
                                    }
                                case 105:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 106:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[0xD3] + this.TryGetByte(i, i - 3, data));
                                        break;
                                    }
                                case 107:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 108:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 109:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 110:
                                    {
                                        previous = data[i] = (byte)(data[i] + 0x2B);
                                        break;
                                    }
                                case 111:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[0x60]);
                                        break;
                                    }
                                case 112:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 113:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 114:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[0x4B]);
                                        break;
                                    }
                                case 115:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 3, data)] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 116:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 228 + this.TryGetByte(i, i - 3, data))];
                                        break;
                                    }
                                case 117:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 3, data)] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 118:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 119:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 192 - this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 120:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[0x87] - this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 121:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 1, data) - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 122:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 123:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 61 + this.TryGetByte(i, i - 3, data))];
                                        break;
                                    }
                                case 124:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - 250 + this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 125:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[0x85] - this.TryGetByte(i, i - 1, data));
                                        break;
                                    }
                                case 126:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 3, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 127:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 128:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0x12])];
                                        break;
                                    }
                                case 129:
                                    {
                                        previous = data[i] = (byte)(data[i] + 251 + this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 130:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[0x37] + this.TryGetByte(i, i - 1, data));
                                        break;
                                    }
                                case 131:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x6D] - this.sBox[this.TryGetByte(i, i - 3, data)])];
                                        break;
                                    }
                                case 132:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 133:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[0x1A] - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 134:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 135:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.TryGetByte(i, i - 3, data));
                                        break;
                                    }
                                case 136:
                                    {
                                        previous = data[i] = (byte)(data[i] - 138);
                                        break;
                                    }
                                case 137:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.TryGetByte(i, i - 3, data) - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 138:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0x0B])];
                                        break;
                                    }
                                case 139:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[0x35]);
                                        break;
                                    }
                                case 140:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 91)];
                                        break;
                                    }
                                case 141:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 142:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 143:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 101)];
                                        break;
                                    }
                                case 144:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 2, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 145:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 146:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[0xDC]);
                                        break;
                                    }
                                case 147:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0x95])];
                                        break;
                                    }
                                case 148:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 149:
                                    {
                                        previous = data[i] = (byte)(data[i] - 0x94);
                                        break;
                                    }
                                case 150:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.TryGetByte(i, i - 1, data) + this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 151:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 152:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0x41])];
                                        break;
                                    }
                                case 153:
                                    {
                                        previous = data[i] =
                                            this.cBox[
                                                (byte)(data[i] + 59 - this.sBox[this.TryGetByte(i, i - 2, data)])
                                                ];
                                        break;
                                    }
                                case 154:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 90)];
                                        break;
                                    }
                                case 155:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[0xFB] + this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 156:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 65)];
                                        break;
                                    }
                                case 157:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[0xFB] + this.TryGetByte(i, i - 2, data));
                                        break;
                                    }
                                case 158:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[0x54] - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 159:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[1] - this.sBox[this.TryGetByte(i, i - 1, data)])];
                                        break;
                                    }
                                case 160:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 161:
                                    {
                                        previous = data[i] =
                                            this.cBox[
                                                (byte)(data[i] - 107 + this.sBox[this.TryGetByte(i, i - 3, data)])
                                                ];
                                        break;
                                    }
                                case 162:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[0xE5]);
                                        break;
                                    }
                                case 163:
                                    {
                                        previous = data[i] = (byte)(data[i] + 93);
                                        break;
                                    }
                                case 164:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + 51 + this.sBox[this.TryGetByte(i, i - 3, data)])];
                                        break;
                                    }
                                case 165:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 3, data)] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 166:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 3, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 167:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - 251 + this.TryGetByte(i, i - 1, data));
                                        break;
                                    }
                                case 168:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 69)];
                                        break;
                                    }
                                case 169:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0x9A] - this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 170:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[120]);
                                        break;
                                    }
                                case 171:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[192]);
                                        break;
                                    }
                                case 172:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 173:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 111)];
                                        break;
                                    }
                                case 174:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 242 - this.TryGetByte(i, i - 3, data))];
                                        break;
                                    }
                                case 175:
                                    {
                                        previous =
                                            data[i] =
                                            (byte)(data[i] + this.TryGetByte(i, i - 4, data) - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 176:
                                    {
                                        previous = data[i] = (byte)(data[i] + 127);
                                        break;
                                    }
                                case 177:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 250)];
                                        break;
                                    }
                                case 178:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 2, data)])];
                                        break;
                                    }
                                case 179:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + 105 - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 180:
                                    {
                                        previous = data[i] = (byte)(data[i] - 20);
                                        break;
                                    }
                                case 181:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.TryGetByte(i, i - 2, data));
                                        break;
                                    }
                                case 182:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 2, data));
                                        break;
                                    }
                                case 183:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.TryGetByte(i, i - 2, data));
                                        break;
                                    }
                                case 184:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x80] + this.sBox[this.TryGetByte(i, i - 2, data)])];
                                        break;
                                    }
                                case 185:
                                    {
                                        previous = data[i] = (byte)(data[i] + 25);
                                        break;
                                    }
                                case 186:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 2, data));
                                        break;
                                    }
                                case 187:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 3, data)]);
                                        break;
                                    }
                                case 188:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 1, data)])];
                                        break;
                                    }
                                case 189:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 190:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 1, data)])];
                                        break;
                                    }
                                case 191:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[0x39]);
                                        break;
                                    }
                                case 192:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.TryGetByte(i, i - 2, data) + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 193:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 2, data)]);
                                        break;
                                    }
                                case 194:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 195:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.TryGetByte(i, i - 3, data));
                                        break;
                                    }
                                case 196:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[5] + this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 197:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0xFC])];
                                        break;
                                    }
                                case 198:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x24] + this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 199:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.TryGetByte(i, i - 3, data) - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 200:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - 215 + this.TryGetByte(i, i - 2, data));
                                        break;
                                    }
                                case 201:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 1, data))];
                                        break;
                                    }
                                case 202:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0xF3] + this.TryGetByte(i, i - 3, data))];
                                        break;
                                    }
                                case 203:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 204:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 205:
                                    {
                                        previous = data[i] =
                                            this.cBox[
                                                (byte)
                                                    (data[i] + 206 - this.sBox[this.TryGetByte(i, i - 3, data)])
                                                ];
                                        break;
                                    }
                                case 206:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 47)];
                                        break;
                                    }
                                case 207:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.TryGetByte(i, i - 3, data) - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 208:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 209:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.TryGetByte(i, i - 2, data) + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 210:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 3, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 211:
                                    {
                                        previous = data[i] = (byte)(data[i] - 72 - this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 212:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 3, data))];
                                        break;
                                    }
                                case 213:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 86)];
                                        break;
                                    }
                                case 214:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 215:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 4, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 216:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 141 - this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 217:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - 160 + this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 218:
                                    {
                                        previous = data[i] =
                                            this.cBox[
                                                (byte)
                                                    (data[i] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 219:
                                    {
                                        previous = data[i] =
                                            this.cBox[
                                                (byte)(data[i] + this.TryGetByte(i, i - 3, data) - this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 220:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)] - this.keyCode.GetNextByte());
                                        break;
                                    }
                                case 221:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 2, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 222:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[0x53]);
                                        break;
                                    }
                                case 223:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 2, data)])];
                                        break;
                                    }
                                case 224:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[0xC7]);
                                        break;
                                    }
                                case 225:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 2, data)])];
                                        break;
                                    }
                                case 226:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0x83])];
                                        break;
                                    }
                                case 227:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0x7A])];
                                        break;
                                    }
                                case 228:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 133)];
                                        break;
                                    }
                                case 229:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 2, data))];
                                        break;
                                    }
                                case 230:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 231:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[7] - this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 232:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0xCA])];
                                        break;
                                    }
                                case 233:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[0x33] - this.sBox[this.TryGetByte(i, i - 3, data)]);
                                        break;
                                    }
                                case 234:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 13)];
                                        break;
                                    }
                                case 235:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 236:
                                    {
                                        previous =
                                            data[i] =
                                            (byte)
                                                (data[i] - this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 237:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.TryGetByte(i, i - 3, data));
                                        break;
                                    }
                                case 238:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] + this.sBox[0xB7] + this.sBox[this.TryGetByte(i, i - 1, data)]);
                                        break;
                                    }
                                case 239:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[this.TryGetByte(i, i - 4, data)]);
                                        break;
                                    }
                                case 240:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 241:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.sBox[0x21]);
                                        break;
                                    }
                                case 242:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + 114 + this.sBox[this.TryGetByte(i, i - 1, data)])];
                                        break;
                                    }
                                case 243:
                                    {
                                        previous = data[i] =
                                            this.cBox[
                                                (byte)
                                                    (data[i] - 80 + this.TryGetByte(i, i - 3, data))
                                                ];
                                        break;
                                    }
                                case 244:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.TryGetByte(i, i - 4, data))];
                                        break;
                                    }
                                case 245:
                                    {
                                        previous = data[i] =
                                            (byte)(data[i] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[this.keyCode.GetNextByte()]);
                                        break;
                                    }
                                case 246:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 2, data)])];
                                        break;
                                    }
                                case 247:
                                    {
                                        previous = data[i] = (byte)(data[i] + this.sBox[0xBB]);
                                        break;
                                    }
                                case 248:
                                    {
                                        previous = data[i] = (byte)(data[i] - this.TryGetByte(i, i - 1, data));
                                        break;
                                    }
                                case 249:
                                    {
                                        previous =
                                            data[i] =
                                            (byte)(data[i] + 84 - this.TryGetByte(i, i - 4, data));
                                        break;
                                    }
                                case 250:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x88] + this.sBox[this.TryGetByte(i, i - 4, data)])];
                                        break;
                                    }
                                case 251:
                                    {
                                        previous = data[i] = (byte)(data[i] - 254);
                                        break;
                                    }
                                case 252:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[this.TryGetByte(i, i - 2, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 253:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 64)];
                                        break;
                                    }
                                case 254:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 255:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0xF9])];
                                        break;
                                    }
                            }
                            break;
                        }
                    case SecurityLevel.High:
                        {
                            var code = (byte)(this.keyCode.GetNextByte() + previous);
                            data[i] = this.reSBox[this.reSBox[data[i]]];
                            switch (this.sBox[this.sBox[code]])
                            {
                                case 0:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte() + 66 + this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 1:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[0xFD] + this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[0x10] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 2:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x39] - this.TryGetByte(i, i - 3, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 3:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - 244 + this.sBox[this.TryGetByte(i, i - 3, data)] - this.sBox[0xD8] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 4:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 0x75 - this.TryGetByte(i, i - 4, data) - 0x8B - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 5:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] + 19 + this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 6:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] + this.sBox[0x02] + this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 7:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - 0xE0 + this.sBox[this.TryGetByte(i, i - 2, data)] - 0x67 - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 8:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + 0x6D - this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 9:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 242 - this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 10:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 219 + this.sBox[this.TryGetByte(i, i - 4, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 11:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0x6A] - this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 12:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x48] - this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 13:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x35] - this.sBox[this.TryGetByte(i, i - 4, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 14:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] + 42 + this.sBox[this.TryGetByte(i, i - 2, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 15:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[150] - this.TryGetByte(i, i - 3, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 16:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - 0xBB + this.TryGetByte(i, i - 4, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 17:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 131 + this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 18:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0x49] - this.TryGetByte(i, i - 4, data) + this.sBox[0xCC] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 19:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - 230 - this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 20:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[240] - this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 21:
                                    {
                                        previous = data[i] =
                                            this.cBox[
                                                (byte)(data[i] - this.sBox[0x1A] + this.TryGetByte(i, i - 1, data) - 201 - this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 22:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x42] - this.TryGetByte(i, i - 4, data) + this.sBox[0x29] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 23:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x05] + this.sBox[this.TryGetByte(i, i - 3, data)] - this.sBox[0x9F] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 24:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 38 + this.TryGetByte(i, i - 2, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 25:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 239 + this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 26:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 86 - this.sBox[this.TryGetByte(i, i - 3, data)] - 0xDF + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 27:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + 160 - this.TryGetByte(i, i - 2, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 28:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[6] - this.TryGetByte(i, i - 3, data) - 0x76 + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 29:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] - 0x65 - this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 30:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - 72 - this.TryGetByte(i, i - 1, data) + this.sBox[0x4E] + this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 31:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[0x35] - this.sBox[this.TryGetByte(i, i - 4, data)] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 32:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte() + this.sBox[0x40] - this.TryGetByte(i, i - 2, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 33:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + 0xC5 - this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 34:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] - 246 - this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 35:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[15] - this.sBox[this.TryGetByte(i, i - 2, data)] - 0x74 + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 36:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0x3C] + this.sBox[this.TryGetByte(i, i - 4, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 37:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + 135 + this.TryGetByte(i, i - 3, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 38:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 27 + this.TryGetByte(i, i - 4, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 39:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 74 + this.sBox[this.TryGetByte(i, i - 4, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 40:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - this.sBox[13] + this.TryGetByte(i, i - 1, data) - this.sBox[0x89] + this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 41:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + this.sBox[0xCF] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 42:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[223] - this.TryGetByte(i, i - 1, data) + 0x58 + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 43:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x2A] + this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 44:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() - this.sBox[0x12] - this.TryGetByte(i, i - 4, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 45:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - this.sBox[this.keyCode.GetNextByte()] + 237 + this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 46:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + 253 - this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[0xB7] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 47:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 69 + this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[0xC8] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 48:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] - this.sBox[90] - this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 49:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + this.sBox[0x0B] + this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 50:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + 47 + this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 51:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 46 - this.TryGetByte(i, i - 1, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 52:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - 69 - this.sBox[this.TryGetByte(i, i - 4, data)] + 0xE0 - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 53:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0xB5] - this.TryGetByte(i, i - 4, data) - 0xCD - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 54:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 101 + this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[0xA3] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 55:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x30] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 56:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + 119 - this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 57:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 0x95 + this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[0xDD] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 58:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[0xEA] + this.sBox[this.TryGetByte(i, i - 2, data)] + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 59:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + this.sBox[0xDD] + this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 60:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 156 + this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 61:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - 166 - this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte())
                                                ]];
                                        break;
                                    }
                                case 62:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - this.sBox[0x8B] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.keyCode.GetNextByte())
                                                ]];
                                        break;
                                    }
                                case 63:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0x8C] - this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 64:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 0x79 - this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 65:
                                    {
                                        previous = data[i] =
                                            this.cBox[
                                                (byte)
                                                    (data[i] - 14 - this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 66:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() - this.sBox[0xED] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 67:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x12] - this.TryGetByte(i, i - 1, data) + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 68:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + 0x47 - this.TryGetByte(i, i - 2, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 69:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] + this.sBox[0xAB] - this.TryGetByte(i, i - 3, data) + 0xD5 - this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 70:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 163 - this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 71:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x51] + this.TryGetByte(i, i - 1, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 72:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 124 + this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 73:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] + this.sBox[0xA9] + this.TryGetByte(i, i - 1, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 74:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[
                                                (byte)
                                                    (data[i] - this.keyCode.GetNextByte() - 0x06 + this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 75:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] + 0xD0 + this.sBox[this.TryGetByte(i, i - 3, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 76:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[
                                                (byte)(data[i] - this.sBox[0x70] - this.sBox[this.TryGetByte(i, i - 2, data)] - 0xDF - this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 77:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0x71] - this.TryGetByte(i, i - 4, data) - this.sBox[0xE8] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 78:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 188 + this.sBox[this.TryGetByte(i, i - 3, data)] - this.sBox[0x40] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 79:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0xB4] - this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 80:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + 134 + this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 81:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - this.keyCode.GetNextByte() + 49 - this.TryGetByte(i, i - 4, data) + this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 82:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - 242 + this.TryGetByte(i, i - 3, data) + this.keyCode.GetNextByte())
                                                ]];
                                        break;
                                    }
                                case 83:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + 6 + this.TryGetByte(i, i - 4, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 84:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[
                                                (byte)
                                                    (data[i] - this.keyCode.GetNextByte() - this.sBox[5] + this.sBox[this.TryGetByte(i, i - 4, data)] - this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 85:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] + this.sBox[0x4C] + this.sBox[this.TryGetByte(i, i - 2, data)] + 0xCC - this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 86:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] + this.sBox[this.keyCode.GetNextByte()] - this.sBox[30] + this.sBox[this.TryGetByte(i, i - 4, data)] + this.keyCode.GetNextByte())
                                                ]];
                                        break;
                                    }
                                case 87:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[0xDD] + this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 88:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 83 - this.TryGetByte(i, i - 1, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 89:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0xC0] - this.sBox[this.TryGetByte(i, i - 2, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 90:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + 88 - this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[0xBE] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 91:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() - this.sBox[0x7E] - this.TryGetByte(i, i - 1, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 92:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x52] + this.TryGetByte(i, i - 3, data) - this.sBox[0x8B] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 93:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x9E] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 94:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] - 0xAF + this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 95:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + 244 + this.sBox[this.TryGetByte(i, i - 4, data)] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 96:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.keyCode.GetNextByte() + 0xB7 + this.TryGetByte(i, i - 4, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 97:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + 43 - this.TryGetByte(i, i - 3, data) + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 98:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 0xBA + this.sBox[this.TryGetByte(i, i - 3, data)] + 0xB5 + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 99:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + this.sBox[0xC4] - this.TryGetByte(i, i - 1, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 100:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x80] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 101:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] - 0xA3 + this.sBox[this.TryGetByte(i, i - 3, data)] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 102:
                                    {
                                        previous =
                                            data[i] = this.cBox[this.cBox[(byte)(data[i] - 130 + this.TryGetByte(i, i - 2, data) - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 103:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.keyCode.GetNextByte() - 0xB8 - this.TryGetByte(i, i - 3, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 104:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + this.sBox[0xF9] - this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 105:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[67] + this.TryGetByte(i, i - 2, data) - this.sBox[0x23] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 106:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 63 - this.TryGetByte(i, i - 3, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 107:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.keyCode.GetNextByte() - 0xCC - this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 108:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[210] + this.TryGetByte(i, i - 2, data) - this.sBox[148] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 109:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - 252 - this.sBox[this.TryGetByte(i, i - 3, data)] - this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 110:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] + 0x74 - this.sBox[this.TryGetByte(i, i - 2, data)] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 111:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] - 0x69 + this.sBox[this.TryGetByte(i, i - 2, data)] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 112:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + 65 - this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[0xF7] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 113:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[
                                                (byte)(data[i] - 83 - this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 114:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0xB6] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 115:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 241 - this.TryGetByte(i, i - 2, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 116:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[0xA4] - this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[0xA7] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 117:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] - this.sBox[0x2F] + this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 118:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0x42] - this.TryGetByte(i, i - 3, data) + this.sBox[0x98] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 119:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[130] - this.sBox[this.TryGetByte(i, i - 3, data)] - this.sBox[0x6F] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 120:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - 123 + this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 121:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 247 + this.TryGetByte(i, i - 1, data) + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 122:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() - 0xD1 + this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 123:
                                    {
                                        previous = data[i] =
                                            this.cBox[
                                                (byte)
                                                    (data[i] + this.keyCode.GetNextByte() - this.sBox[12] + this.sBox[this.TryGetByte(i, i - 2, data)] - this.keyCode.GetNextByte())
                                                ];
                                        break;
                                    }
                                case 124:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + 228 + this.TryGetByte(i, i - 2, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 125:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + 0x54 - this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[155] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 126:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] + this.sBox[this.keyCode.GetNextByte()] - 0x6A + this.sBox[this.TryGetByte(i, i - 2, data)] - this.keyCode.GetNextByte())
                                                ]];
                                        break;
                                    }
                                case 127:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 142 + this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 128:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - 168 - this.sBox[this.TryGetByte(i, i - 1, data)] + 21 + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 129:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + 154 - this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 130:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[
                                                (byte)(data[i] - 253 - this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 131:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x76] + this.sBox[this.TryGetByte(i, i - 3, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 132:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 44 - this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 133:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + this.sBox[0x2F] + this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 134:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)(data[i] - 41 + this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 135:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[0x77] - this.TryGetByte(i, i - 2, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 136:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0xD6] - this.sBox[this.TryGetByte(i, i - 2, data)] + 0xB9 + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 137:
                                    {
                                        previous =
                                            data[i] = this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + 0xF5 - this.TryGetByte(i, i - 3, data) - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 138:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x54] + this.sBox[this.TryGetByte(i, i - 3, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 139:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + 41 - this.sBox[this.TryGetByte(i, i - 2, data)] + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 140:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[0x01] + this.sBox[this.TryGetByte(i, i - 4, data)] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 141:
                                    {
                                        previous =
                                            data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[0x02] - this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 142:
                                    {
                                        previous =
                                            data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[160] + this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 143:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0xA9] + this.TryGetByte(i, i - 1, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 144:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + 115 - this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[0x5D] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 145:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 0x95 - this.TryGetByte(i, i - 2, data) + this.sBox[0x46] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 146:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] + this.sBox[0x97] + this.sBox[this.TryGetByte(i, i - 3, data)] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 147:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] + this.sBox[0x3B] - this.TryGetByte(i, i - 2, data) - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 148:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x49] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 149:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0xEC] - this.TryGetByte(i, i - 1, data) + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 150:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - 141 - this.TryGetByte(i, i - 3, data) - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 151:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + this.sBox[0x55] + this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 152:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + 63 + this.TryGetByte(i, i - 2, data) - this.sBox[0x59] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 153:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] + this.sBox[0xFD] + this.sBox[this.TryGetByte(i, i - 4, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 154:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x45] - this.TryGetByte(i, i - 3, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 155:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 91 + this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 156:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + 145 + this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[0xB8] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 157:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[137] - this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 158:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[11] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 159:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x43] - this.TryGetByte(i, i - 1, data) + 0x54 + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 160:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + this.sBox[0x9F] + this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 161:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + 153 + this.TryGetByte(i, i - 3, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 162:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 191 + this.TryGetByte(i, i - 4, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 163:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + 0x60 - this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 164:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)(data[i] - this.sBox[0x54] - this.TryGetByte(i, i - 1, data) - this.keyCode.GetNextByte())
                                                ]];
                                        break;
                                    }
                                case 165:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[
                                                (byte)(data[i] + this.sBox[0xF7] - this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[0x55] + this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 166:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 161 + this.TryGetByte(i, i - 3, data) + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 167:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x2A] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 168:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[0x5B] + this.TryGetByte(i, i - 3, data) + 0xA3 - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 169:
                                    {
                                        previous =
                                            data[i] = this.cBox[this.cBox[(byte)(data[i] + this.keyCode.GetNextByte() + 53 + this.TryGetByte(i, i - 3, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 170:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 254 + this.TryGetByte(i, i - 4, data) - this.sBox[0x37] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 171:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + this.sBox[0x92] + this.TryGetByte(i, i - 2, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 172:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x74] - this.TryGetByte(i, i - 1, data) - this.sBox[0x56] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 173:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 149 + this.TryGetByte(i, i - 1, data) + this.sBox[0xBB] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 174:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 0xD8 - this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 175:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 165 + this.TryGetByte(i, i - 2, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 176:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + this.sBox[0xB8] - this.sBox[this.TryGetByte(i, i - 2, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 177:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x5F] - this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 178:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[0xAD] - this.sBox[this.TryGetByte(i, i - 3, data)] - 0x5F + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 179:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 74 + this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 180:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)(data[i] + this.keyCode.GetNextByte() - 0xD7 + this.TryGetByte(i, i - 4, data) + this.keyCode.GetNextByte())
                                                ]];
                                        break;
                                    }
                                case 181:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 89 - this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[0xAD] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 182:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[6] + this.TryGetByte(i, i - 3, data) - this.sBox[0xA4] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 183:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] - this.sBox[0xB8] + this.TryGetByte(i, i - 4, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 184:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)(data[i] - 126 - this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 185:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - this.sBox[0xF4] - this.TryGetByte(i, i - 4, data) + 0x95 + this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 186:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 55 - this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 187:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.sBox[0xD0] - this.sBox[this.TryGetByte(i, i - 4, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 188:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x6D] + this.sBox[this.TryGetByte(i, i - 1, data)] - 0xA4 + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 189:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - 66 - this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 190:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + 224 + this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 191:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 84 - this.sBox[this.TryGetByte(i, i - 4, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 192:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x53] + this.sBox[this.TryGetByte(i, i - 2, data)] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 193:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() - this.sBox[0x4A] + this.TryGetByte(i, i - 1, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 194:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + this.sBox[0xE9] - this.TryGetByte(i, i - 4, data) - 0x56 - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 195:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0xBB] + this.sBox[this.TryGetByte(i, i - 4, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 196:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[0xE7] + this.TryGetByte(i, i - 3, data) - this.sBox[80] + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 197:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[
                                                (byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] - 0x2A - this.TryGetByte(i, i - 3, data) + this.keyCode.GetNextByte())
                                                ];
                                        break;
                                    }
                                case 198:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - 80 + this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 199:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x8C] - this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 200:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 15 + this.TryGetByte(i, i - 3, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 201:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 106 + this.sBox[this.TryGetByte(i, i - 1, data)] + 0xAC + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 202:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0xDF] - this.TryGetByte(i, i - 1, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 203:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 234 + this.TryGetByte(i, i - 1, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 204:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - 177 - this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[0x8E] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 205:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] + 127 + this.TryGetByte(i, i - 4, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 206:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0x3F] - this.TryGetByte(i, i - 3, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 207:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x40] - this.sBox[this.TryGetByte(i, i - 4, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 208:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 37 - this.TryGetByte(i, i - 4, data) + this.sBox[0xCF] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 209:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] + this.sBox[0x70] - this.TryGetByte(i, i - 2, data) + this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 210:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - this.sBox[0xD3] - this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())
                                                ]];
                                        break;
                                    }
                                case 211:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 77 + this.TryGetByte(i, i - 3, data) + this.sBox[0xA8] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 212:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + 0xA4 - this.sBox[this.TryGetByte(i, i - 3, data)] + 76 + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 213:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x35] + this.TryGetByte(i, i - 1, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 214:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] - this.sBox[0xAE] + this.TryGetByte(i, i - 3, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 215:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + 6 - this.TryGetByte(i, i - 4, data) + this.sBox[189] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 216:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] + this.sBox[0x70] - this.sBox[this.TryGetByte(i, i - 4, data)] + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 217:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x86] + this.sBox[this.TryGetByte(i, i - 2, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 218:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[
                                                (byte)
                                                    (data[i] - this.sBox[this.keyCode.GetNextByte()] + 157 - this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[this.keyCode.GetNextByte()])
                                                ]];
                                        break;
                                    }
                                case 219:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 84 + this.TryGetByte(i, i - 4, data) + 66 + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 220:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + 242 - this.sBox[this.TryGetByte(i, i - 4, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 221:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + this.sBox[0x22] + this.TryGetByte(i, i - 1, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 222:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] - this.sBox[0x42] + this.TryGetByte(i, i - 3, data) - 0xF1 - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 223:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[
                                                (byte)
                                                    (data[i] - this.sBox[this.keyCode.GetNextByte()] + this.sBox[0xA9] + this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())
                                                ];
                                        break;
                                    }
                                case 224:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 44 - this.TryGetByte(i, i - 4, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 225:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 149 - this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[0x13] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 226:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x02] + this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 227:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[
                                                (byte)(data[i] - 126 + this.sBox[this.TryGetByte(i, i - 1, data)] - 0x7F + this.sBox[this.keyCode.GetNextByte()])
                                                ];
                                        break;
                                    }
                                case 228:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 67 + this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[0xC4] - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 229:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] - this.sBox[0x98] - this.sBox[this.TryGetByte(i, i - 2, data)] - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 230:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[
                                                (byte)(data[i] + 228 - this.sBox[this.TryGetByte(i, i - 3, data)] + this.sBox[0x0B] + this.keyCode.GetNextByte())
                                                ];
                                        break;
                                    }
                                case 231:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 0x05 + this.sBox[this.TryGetByte(i, i - 1, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 232:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() + this.sBox[0x61] + this.sBox[this.TryGetByte(i, i - 2, data)] - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 233:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0xCE] + this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 234:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 27 + this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 235:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[this.keyCode.GetNextByte()] + this.sBox[0x71] - this.sBox[this.TryGetByte(i, i - 1, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 236:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - 107 + this.TryGetByte(i, i - 2, data) - 0x37 + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 237:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + 90 + this.TryGetByte(i, i - 3, data) - this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 238:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x7F] + this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 239:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 0xCA - this.sBox[this.TryGetByte(i, i - 1, data)] - 0xD4 + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 240:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() - this.sBox[0x43] + this.sBox[this.TryGetByte(i, i - 4, data)] + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 241:
                                    {
                                        previous = data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[0xB3] - this.TryGetByte(i, i - 4, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 242:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + this.sBox[0x28] - this.sBox[this.TryGetByte(i, i - 1, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 243:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[this.keyCode.GetNextByte()] + this.sBox[0xFB] - this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 244:
                                    {
                                        previous = data[i] = this.cBox[this.cBox[(byte)(data[i] + 104 + this.TryGetByte(i, i - 2, data) - this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 245:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x8E] - this.TryGetByte(i, i - 4, data) - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 246:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] - this.keyCode.GetNextByte() - 0xA6 - this.sBox[this.TryGetByte(i, i - 3, data)] - this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 247:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0xD3] + this.sBox[this.TryGetByte(i, i - 2, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 248:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x99] - this.sBox[this.TryGetByte(i, i - 3, data)] + this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 249:
                                    {
                                        previous = data[i] = this.cBox[(byte)(data[i] + 32 + this.TryGetByte(i, i - 4, data) - this.keyCode.GetNextByte())];
                                        break;
                                    }
                                case 250:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] + this.sBox[0x3B] - this.sBox[this.TryGetByte(i, i - 4, data)] - this.sBox[0x97] + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 251:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - 155 - this.TryGetByte(i, i - 2, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 252:
                                    {
                                        previous =
                                                data[i] =
                                            this.cBox[(byte)(data[i] - this.sBox[0x31] + this.TryGetByte(i, i - 2, data) + this.sBox[this.keyCode.GetNextByte()])];
                                        break;
                                    }
                                case 253:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] + this.keyCode.GetNextByte() - this.sBox[0x53] - this.TryGetByte(i, i - 2, data) + this.keyCode.GetNextByte())]];
                                        break;
                                    }
                                case 254:
                                    {
                                        previous =
                                            data[i] =
                                            this.cBox[this.cBox[(byte)(data[i] - this.sBox[0xD3] - this.TryGetByte(i, i - 1, data) + this.sBox[this.keyCode.GetNextByte()])]];
                                        break;
                                    }
                                case 255:
                                    {
                                        previous = data[i] =
                                            this.cBox[(byte)(data[i] - 215 - this.sBox[this.TryGetByte(i, i - 1, data)] - 10 + this.keyCode.GetNextByte())];
                                        break;
                                    }
                            }
                            break;
                        }
                    default:
                        continue;
                }
            }
            return data;
        }

	    private byte TryGetByte(int currentIndex, int index, byte[] array)
		{
			if (index <= 0)
			{
				if (currentIndex != 0)
				{
					return array[currentIndex - 1];
				}
				return this.keyCode.GetNextByte();
			}
			if (index < array.Length)
			{
				return array[index];
			}
			if (currentIndex < (array.Length - 1))
			{
				return array[currentIndex + 1];
			}
			return array[array.Length - 1];
		}
		
        private int ChangeCode(byte rawCode, int index, int length)
        {
            var before = index;
            var after = length - index;
            if (before > 10)
            {
                if (after > 10)
                {
                    switch (rawCode)
                    {
                        case 0:
                            return (index - 7);

                        case 1:
                            return (index + 1);

                        case 2:
                            return (index - 7);

                        case 3:
                            return (index + 6);

                        case 4:
                            return (index - 2);

                        case 5:
                            return (index + 8);

                        case 6:
                            return (index - 3);

                        case 7:
                            return (index - 3);

                        case 8:
                            return (index + 4);

                        case 9:
                            return (index + 1);

                        case 10:
                            return (index - 1);

                        case 11:
                            return (index - 2);

                        case 12:
                            return (index - 7);

                        case 13:
                            return (index - 3);

                        case 14:
                            return (index - 7);

                        case 15:
                            return (index - 4);

                        case 0x10:
                            return (index - 4);

                        case 0x11:
                            return (index + 3);

                        case 0x12:
                            return (index - 4);

                        case 0x13:
                            return (index + 2);

                        case 20:
                            return (index - 5);

                        case 0x15:
                            return (index - 8);

                        case 0x16:
                            return (index + 7);

                        case 0x17:
                            return (index - 7);

                        case 0x18:
                            return (index + 7);

                        case 0x19:
                            return (index - 3);

                        case 0x1a:
                            return (index - 6);

                        case 0x1b:
                            return (index + 8);

                        case 0x1c:
                            return (index + 3);

                        case 0x1d:
                            return (index + 3);

                        case 30:
                            return (index - 5);

                        case 0x1f:
                            return (index - 6);

                        case 0x20:
                            return (index - 4);

                        case 0x21:
                            return (index + 7);

                        case 0x22:
                            return (index + 8);

                        case 0x23:
                            return (index + 4);

                        case 0x24:
                            return (index + 7);

                        case 0x25:
                            return (index + 6);

                        case 0x26:
                            return (index + 3);

                        case 0x27:
                            return (index - 3);

                        case 40:
                            return (index - 4);

                        case 0x29:
                            return (index + 3);

                        case 0x2a:
                            return (index - 6);

                        case 0x2b:
                            return (index - 4);

                        case 0x2c:
                            return (index + 7);

                        case 0x2d:
                            return (index + 1);

                        case 0x2e:
                            return (index + 4);

                        case 0x2f:
                            return (index + 5);

                        case 0x30:
                            return (index - 6);

                        case 0x31:
                            return (index + 3);

                        case 50:
                            return (index - 5);

                        case 0x33:
                            return (index - 6);

                        case 0x34:
                            return (index + 8);

                        case 0x35:
                            return (index + 4);

                        case 0x36:
                            return (index + 8);

                        case 0x37:
                            return (index - 3);

                        case 0x38:
                            return (index + 6);

                        case 0x39:
                            return (index + 1);

                        case 0x3a:
                            return (index - 2);

                        case 0x3b:
                            return (index - 4);

                        case 60:
                            return (index - 2);

                        case 0x3d:
                            return (index - 8);

                        case 0x3e:
                            return (index - 7);

                        case 0x3f:
                            return (index + 1);

                        case 0x40:
                            return (index - 3);

                        case 0x41:
                            return (index + 2);

                        case 0x42:
                            return (index - 2);

                        case 0x43:
                            return (index - 7);

                        case 0x44:
                            return (index - 8);

                        case 0x45:
                            return (index - 5);

                        case 70:
                            return (index - 7);

                        case 0x47:
                            return (index + 7);

                        case 0x48:
                            return (index + 4);

                        case 0x49:
                            return (index - 8);

                        case 0x4a:
                            return (index + 6);

                        case 0x4b:
                            return (index + 8);

                        case 0x4c:
                            return (index + 4);

                        case 0x4d:
                            return (index - 1);

                        case 0x4e:
                            return (index - 2);

                        case 0x4f:
                            return (index - 2);

                        case 80:
                            return (index - 6);

                        case 0x51:
                            return (index - 5);

                        case 0x52:
                            return (index - 8);

                        case 0x53:
                            return (index + 5);

                        case 0x54:
                            return (index + 2);

                        case 0x55:
                            return (index + 1);

                        case 0x56:
                            return (index + 5);

                        case 0x57:
                            return (index - 4);

                        case 0x58:
                            return (index + 3);

                        case 0x59:
                            return (index - 6);

                        case 90:
                            return (index + 8);

                        case 0x5b:
                            return (index + 5);

                        case 0x5c:
                            return (index + 6);

                        case 0x5d:
                            return (index + 8);

                        case 0x5e:
                            return (index - 1);

                        case 0x5f:
                            return (index - 2);

                        case 0x60:
                            return (index - 2);

                        case 0x61:
                            return (index - 3);

                        case 0x62:
                            return (index + 1);

                        case 0x63:
                            return (index + 7);

                        case 100:
                            return (index + 6);

                        case 0x65:
                            return (index - 4);

                        case 0x66:
                            return (index + 4);

                        case 0x67:
                            return (index - 8);

                        case 0x68:
                            return (index - 6);

                        case 0x69:
                            return (index + 2);

                        case 0x6a:
                            return (index + 6);

                        case 0x6b:
                            return (index + 2);

                        case 0x6c:
                            return (index - 6);

                        case 0x6d:
                            return (index + 6);

                        case 110:
                            return (index - 7);

                        case 0x6f:
                            return (index - 5);

                        case 0x70:
                            return (index + 5);

                        case 0x71:
                            return (index + 5);

                        case 0x72:
                            return (index - 1);

                        case 0x73:
                            return (index + 4);

                        case 0x74:
                            return (index + 4);

                        case 0x75:
                            return (index - 7);

                        case 0x76:
                            return (index + 2);

                        case 0x77:
                            return (index + 3);

                        case 120:
                            return (index - 7);

                        case 0x79:
                            return (index + 5);

                        case 0x7a:
                            return (index + 2);

                        case 0x7b:
                            return (index - 7);

                        case 0x7c:
                            return (index + 3);

                        case 0x7d:
                            return (index - 7);

                        case 0x7e:
                            return (index - 7);

                        case 0x7f:
                            return (index + 7);

                        case 0x80:
                            return (index - 7);

                        case 0x81:
                            return (index + 4);

                        case 130:
                            return (index + 5);

                        case 0x83:
                            return (index + 1);

                        case 0x84:
                            return (index + 1);

                        case 0x85:
                            return (index - 5);

                        case 0x86:
                            return (index + 7);

                        case 0x87:
                            return (index + 7);

                        case 0x88:
                            return (index - 5);

                        case 0x89:
                            return (index - 4);

                        case 0x8a:
                            return (index + 8);

                        case 0x8b:
                            return (index - 5);

                        case 140:
                            return (index - 7);

                        case 0x8d:
                            return (index - 7);

                        case 0x8e:
                            return (index + 8);

                        case 0x8f:
                            return (index - 8);

                        case 0x90:
                            return (index + 3);

                        case 0x91:
                            return (index + 7);

                        case 0x92:
                            return (index + 2);

                        case 0x93:
                            return (index - 7);

                        case 0x94:
                            return (index + 7);

                        case 0x95:
                            return (index + 4);

                        case 150:
                            return (index + 5);

                        case 0x97:
                            return (index - 6);

                        case 0x98:
                            return (index + 5);

                        case 0x99:
                            return (index + 7);

                        case 0x9a:
                            return (index + 2);

                        case 0x9b:
                            return (index + 3);

                        case 0x9c:
                            return (index + 1);

                        case 0x9d:
                            return (index - 1);

                        case 0x9e:
                            return (index + 8);

                        case 0x9f:
                            return (index - 7);

                        case 160:
                            return (index + 5);

                        case 0xa1:
                            return (index + 2);

                        case 0xa2:
                            return (index - 7);

                        case 0xa3:
                            return (index - 8);

                        case 0xa4:
                            return (index - 4);

                        case 0xa5:
                            return (index - 1);

                        case 0xa6:
                            return (index - 5);

                        case 0xa7:
                            return (index + 6);

                        case 0xa8:
                            return (index + 3);

                        case 0xa9:
                            return (index - 2);

                        case 170:
                            return (index - 4);

                        case 0xab:
                            return (index - 5);

                        case 0xac:
                            return (index + 3);

                        case 0xad:
                            return (index - 5);

                        case 0xae:
                            return (index - 3);

                        case 0xaf:
                            return (index - 1);

                        case 0xb0:
                            return (index - 8);

                        case 0xb1:
                            return (index + 2);

                        case 0xb2:
                            return (index + 8);

                        case 0xb3:
                            return (index + 8);

                        case 180:
                            return (index - 7);

                        case 0xb5:
                            return (index + 2);

                        case 0xb6:
                            return (index + 6);

                        case 0xb7:
                            return (index - 2);

                        case 0xb8:
                            return (index - 3);

                        case 0xb9:
                            return (index - 2);

                        case 0xba:
                            return (index + 2);

                        case 0xbb:
                            return (index + 5);

                        case 0xbc:
                            return (index - 2);

                        case 0xbd:
                            return (index + 7);

                        case 190:
                            return (index + 6);

                        case 0xbf:
                            return (index + 6);

                        case 0xc0:
                            return (index - 4);

                        case 0xc1:
                            return (index + 2);

                        case 0xc2:
                            return (index - 6);

                        case 0xc3:
                            return (index + 6);

                        case 0xc4:
                            return (index + 1);

                        case 0xc5:
                            return (index + 4);

                        case 0xc6:
                            return (index + 2);

                        case 0xc7:
                            return (index + 7);

                        case 200:
                            return (index - 7);

                        case 0xc9:
                            return (index - 6);

                        case 0xca:
                            return (index + 1);

                        case 0xcb:
                            return (index - 2);

                        case 0xcc:
                            return (index - 1);

                        case 0xcd:
                            return (index - 5);

                        case 0xce:
                            return (index - 6);

                        case 0xcf:
                            return (index - 6);

                        case 0xd0:
                            return (index + 8);

                        case 0xd1:
                            return (index + 2);

                        case 210:
                            return (index - 8);

                        case 0xd3:
                            return (index - 5);

                        case 0xd4:
                            return (index - 7);

                        case 0xd5:
                            return (index - 7);

                        case 0xd6:
                            return (index - 2);

                        case 0xd7:
                            return (index + 8);

                        case 0xd8:
                            return (index - 7);

                        case 0xd9:
                            return (index + 8);

                        case 0xda:
                            return (index - 2);

                        case 0xdb:
                            return (index + 1);

                        case 220:
                            return (index - 4);

                        case 0xdd:
                            return (index + 1);

                        case 0xde:
                            return (index + 3);

                        case 0xdf:
                            return (index - 1);

                        case 0xe0:
                            return (index + 2);

                        case 0xe1:
                            return (index + 6);

                        case 0xe2:
                            return (index - 6);

                        case 0xe3:
                            return (index + 3);

                        case 0xe4:
                            return (index + 7);

                        case 0xe5:
                            return (index - 2);

                        case 230:
                            return (index + 3);

                        case 0xe7:
                            return (index + 2);

                        case 0xe8:
                            return (index - 2);

                        case 0xe9:
                            return (index - 4);

                        case 0xea:
                            return (index - 2);

                        case 0xeb:
                            return (index - 5);

                        case 0xec:
                            return (index - 8);

                        case 0xed:
                            return (index + 5);

                        case 0xee:
                            return (index + 1);

                        case 0xef:
                            return (index + 1);

                        case 240:
                            return (index - 3);

                        case 0xf1:
                            return (index + 2);

                        case 0xf2:
                            return (index + 1);

                        case 0xf3:
                            return (index + 5);

                        case 0xf4:
                            return (index + 3);

                        case 0xf5:
                            return (index - 4);

                        case 0xf6:
                            return (index + 6);

                        case 0xf7:
                            return (index - 1);

                        case 0xf8:
                            return (index + 7);

                        case 0xf9:
                            return (index + 4);

                        case 250:
                            return (index - 8);

                        case 0xfb:
                            return (index + 6);

                        case 0xfc:
                            return (index + 1);

                        case 0xfd:
                            return (index + 3);

                        case 0xfe:
                            return (index + 3);
                    }
                    return (index - 6);
                }
                switch (rawCode)
                {
                    case 0:
                        return (index - 4);

                    case 1:
                        return (index - 1);

                    case 2:
                        return (index - 2);

                    case 3:
                        return (index - 8);

                    case 4:
                        return (index - 7);

                    case 5:
                        return (index - 3);

                    case 6:
                        return (index - 1);

                    case 7:
                        return (index - 1);

                    case 8:
                        return (index - 3);

                    case 9:
                        return (index - 6);

                    case 10:
                        return (index - 5);

                    case 11:
                        return (index - 2);

                    case 12:
                        return (index - 6);

                    case 13:
                        return (index - 5);

                    case 14:
                        return (index - 7);

                    case 15:
                        return (index - 1);

                    case 0x10:
                        return (index - 4);

                    case 0x11:
                        return (index - 5);

                    case 0x12:
                        return (index - 8);

                    case 0x13:
                        return (index - 5);

                    case 20:
                        return (index - 5);

                    case 0x15:
                        return (index - 6);

                    case 0x16:
                        return (index - 5);

                    case 0x17:
                        return (index - 8);

                    case 0x18:
                        return (index - 8);

                    case 0x19:
                        return (index - 5);

                    case 0x1a:
                        return (index - 8);

                    case 0x1b:
                        return (index - 1);

                    case 0x1c:
                        return (index - 3);

                    case 0x1d:
                        return (index - 5);

                    case 30:
                        return (index - 8);

                    case 0x1f:
                        return (index - 4);

                    case 0x20:
                        return (index - 1);

                    case 0x21:
                        return (index - 2);

                    case 0x22:
                        return (index - 2);

                    case 0x23:
                        return (index - 1);

                    case 0x24:
                        return (index - 1);

                    case 0x25:
                        return (index - 8);

                    case 0x26:
                        return (index - 3);

                    case 0x27:
                        return (index - 3);

                    case 40:
                        return (index - 6);

                    case 0x29:
                        return (index - 4);

                    case 0x2a:
                        return (index - 5);

                    case 0x2b:
                        return (index - 4);

                    case 0x2c:
                        return (index - 4);

                    case 0x2d:
                        return (index - 4);

                    case 0x2e:
                        return (index - 1);

                    case 0x2f:
                        return (index - 5);

                    case 0x30:
                        return (index - 1);

                    case 0x31:
                        return (index - 2);

                    case 50:
                        return (index - 2);

                    case 0x33:
                        return (index - 5);

                    case 0x34:
                        return (index - 7);

                    case 0x35:
                        return (index - 1);

                    case 0x36:
                        return (index - 1);

                    case 0x37:
                        return (index - 6);

                    case 0x38:
                        return (index - 4);

                    case 0x39:
                        return (index - 3);

                    case 0x3a:
                        return (index - 1);

                    case 0x3b:
                        return (index - 2);

                    case 60:
                        return (index - 3);

                    case 0x3d:
                        return (index - 1);

                    case 0x3e:
                        return (index - 6);

                    case 0x3f:
                        return (index - 7);

                    case 0x40:
                        return (index - 6);

                    case 0x41:
                        return (index - 1);

                    case 0x42:
                        return (index - 2);

                    case 0x43:
                        return (index - 4);

                    case 0x44:
                        return (index - 4);

                    case 0x45:
                        return (index - 6);

                    case 70:
                        return (index - 8);

                    case 0x47:
                        return (index - 4);

                    case 0x48:
                        return (index - 2);

                    case 0x49:
                        return (index - 5);

                    case 0x4a:
                        return (index - 8);

                    case 0x4b:
                        return (index - 1);

                    case 0x4c:
                        return (index - 2);

                    case 0x4d:
                        return (index - 2);

                    case 0x4e:
                        return (index - 4);

                    case 0x4f:
                        return (index - 5);

                    case 80:
                        return (index - 5);

                    case 0x51:
                        return (index - 4);

                    case 0x52:
                        return (index - 1);

                    case 0x53:
                        return (index - 1);

                    case 0x54:
                        return (index - 3);

                    case 0x55:
                        return (index - 3);

                    case 0x56:
                        return (index - 5);

                    case 0x57:
                        return (index - 8);

                    case 0x58:
                        return (index - 2);

                    case 0x59:
                        return (index - 5);

                    case 90:
                        return (index - 6);

                    case 0x5b:
                        return (index - 7);

                    case 0x5c:
                        return (index - 8);

                    case 0x5d:
                        return (index - 1);

                    case 0x5e:
                        return (index - 1);

                    case 0x5f:
                        return (index - 6);

                    case 0x60:
                        return (index - 6);

                    case 0x61:
                        return (index - 7);

                    case 0x62:
                        return (index - 6);

                    case 0x63:
                        return (index - 3);

                    case 100:
                        return (index - 2);

                    case 0x65:
                        return (index - 6);

                    case 0x66:
                        return (index - 1);

                    case 0x67:
                        return (index - 3);

                    case 0x68:
                        return (index - 3);

                    case 0x69:
                        return (index - 7);

                    case 0x6a:
                        return (index - 3);

                    case 0x6b:
                        return (index - 3);

                    case 0x6c:
                        return (index - 1);

                    case 0x6d:
                        return (index - 8);

                    case 110:
                        return (index - 4);

                    case 0x6f:
                        return (index - 3);

                    case 0x70:
                        return (index - 7);

                    case 0x71:
                        return (index - 4);

                    case 0x72:
                        return (index - 6);

                    case 0x73:
                        return (index - 8);

                    case 0x74:
                        return (index - 1);

                    case 0x75:
                        return (index - 5);

                    case 0x76:
                        return (index - 4);

                    case 0x77:
                        return (index - 4);

                    case 120:
                        return (index - 4);

                    case 0x79:
                        return (index - 2);

                    case 0x7a:
                        return (index - 3);

                    case 0x7b:
                        return (index - 8);

                    case 0x7c:
                        return (index - 1);

                    case 0x7d:
                        return (index - 2);

                    case 0x7e:
                        return (index - 4);

                    case 0x7f:
                        return (index - 2);

                    case 0x80:
                        return (index - 5);

                    case 0x81:
                        return (index - 3);

                    case 130:
                        return (index - 3);

                    case 0x83:
                        return (index - 4);

                    case 0x84:
                        return (index - 5);

                    case 0x85:
                        return (index - 2);

                    case 0x86:
                        return (index - 3);

                    case 0x87:
                        return (index - 7);

                    case 0x88:
                        return (index - 3);

                    case 0x89:
                        return (index - 6);

                    case 0x8a:
                        return (index - 7);

                    case 0x8b:
                        return (index - 5);

                    case 140:
                        return (index - 8);

                    case 0x8d:
                        return (index - 3);

                    case 0x8e:
                        return (index - 7);

                    case 0x8f:
                        return (index - 2);

                    case 0x90:
                        return (index - 1);

                    case 0x91:
                        return (index - 4);

                    case 0x92:
                        return (index - 8);

                    case 0x93:
                        return (index - 5);

                    case 0x94:
                        return (index - 3);

                    case 0x95:
                        return (index - 1);

                    case 150:
                        return (index - 6);

                    case 0x97:
                        return (index - 2);

                    case 0x98:
                        return (index - 4);

                    case 0x99:
                        return (index - 3);

                    case 0x9a:
                        return (index - 7);

                    case 0x9b:
                        return (index - 8);

                    case 0x9c:
                        return (index - 4);

                    case 0x9d:
                        return (index - 2);

                    case 0x9e:
                        return (index - 2);

                    case 0x9f:
                        return (index - 1);

                    case 160:
                        return (index - 4);

                    case 0xa1:
                        return (index - 2);

                    case 0xa2:
                        return (index - 6);

                    case 0xa3:
                        return (index - 7);

                    case 0xa4:
                        return (index - 5);

                    case 0xa5:
                        return (index - 1);

                    case 0xa6:
                        return (index - 6);

                    case 0xa7:
                        return (index - 6);

                    case 0xa8:
                        return (index - 1);

                    case 0xa9:
                        return (index - 8);

                    case 170:
                        return (index - 6);

                    case 0xab:
                        return (index - 3);

                    case 0xac:
                        return (index - 7);

                    case 0xad:
                        return (index - 7);

                    case 0xae:
                        return (index - 4);

                    case 0xaf:
                        return (index - 2);

                    case 0xb0:
                        return (index - 4);

                    case 0xb1:
                        return (index - 1);

                    case 0xb2:
                        return (index - 7);

                    case 0xb3:
                        return (index - 6);

                    case 180:
                        return (index - 3);

                    case 0xb5:
                        return (index - 8);

                    case 0xb6:
                        return (index - 8);

                    case 0xb7:
                        return (index - 5);

                    case 0xb8:
                        return (index - 6);

                    case 0xb9:
                        return (index - 2);

                    case 0xba:
                        return (index - 8);

                    case 0xbb:
                        return (index - 2);

                    case 0xbc:
                        return (index - 3);

                    case 0xbd:
                        return (index - 4);

                    case 190:
                        return (index - 4);

                    case 0xbf:
                        return (index - 1);

                    case 0xc0:
                        return (index - 5);

                    case 0xc1:
                        return (index - 7);

                    case 0xc2:
                        return (index - 2);

                    case 0xc3:
                        return (index - 7);

                    case 0xc4:
                        return (index - 6);

                    case 0xc5:
                        return (index - 1);

                    case 0xc6:
                        return (index - 5);

                    case 0xc7:
                        return (index - 8);

                    case 200:
                        return (index - 6);

                    case 0xc9:
                        return (index - 2);

                    case 0xca:
                        return (index - 4);

                    case 0xcb:
                        return (index - 4);

                    case 0xcc:
                        return (index - 4);

                    case 0xcd:
                        return (index - 4);

                    case 0xce:
                        return (index - 4);

                    case 0xcf:
                        return (index - 5);

                    case 0xd0:
                        return (index - 7);

                    case 0xd1:
                        return (index - 6);

                    case 210:
                        return (index - 5);

                    case 0xd3:
                        return (index - 3);

                    case 0xd4:
                        return (index - 4);

                    case 0xd5:
                        return (index - 4);

                    case 0xd6:
                        return (index - 7);

                    case 0xd7:
                        return (index - 4);

                    case 0xd8:
                        return (index - 2);

                    case 0xd9:
                        return (index - 2);

                    case 0xda:
                        return (index - 2);

                    case 0xdb:
                        return (index - 3);

                    case 220:
                        return (index - 1);

                    case 0xdd:
                        return (index - 4);

                    case 0xde:
                        return (index - 4);

                    case 0xdf:
                        return (index - 6);

                    case 0xe0:
                        return (index - 5);

                    case 0xe1:
                        return (index - 5);

                    case 0xe2:
                        return (index - 6);

                    case 0xe3:
                        return (index - 8);

                    case 0xe4:
                        return (index - 6);

                    case 0xe5:
                        return (index - 6);

                    case 230:
                        return (index - 5);

                    case 0xe7:
                        return (index - 4);

                    case 0xe8:
                        return (index - 5);

                    case 0xe9:
                        return (index - 7);

                    case 0xea:
                        return (index - 1);

                    case 0xeb:
                        return (index - 1);

                    case 0xec:
                        return (index - 4);

                    case 0xed:
                        return (index - 4);

                    case 0xee:
                        return (index - 1);

                    case 0xef:
                        return (index - 3);

                    case 240:
                        return (index - 7);

                    case 0xf1:
                        return (index - 4);

                    case 0xf2:
                        return (index - 4);

                    case 0xf3:
                        return (index - 6);

                    case 0xf4:
                        return (index - 8);

                    case 0xf5:
                        return (index - 1);

                    case 0xf6:
                        return (index - 6);

                    case 0xf7:
                        return (index - 1);

                    case 0xf8:
                        return (index - 8);

                    case 0xf9:
                        return (index - 6);

                    case 250:
                        return (index - 5);

                    case 0xfb:
                        return (index - 4);

                    case 0xfc:
                        return (index - 7);

                    case 0xfd:
                        return (index - 2);

                    case 0xfe:
                        return (index - 7);
                }
                return (index - 2);
            }
            if (after > 10)
            {
                switch (rawCode)
                {
                    case 0:
                        return (index + 3);

                    case 1:
                        return (index + 8);

                    case 2:
                        return (index + 1);

                    case 3:
                        return (index + 7);

                    case 4:
                        return (index + 3);

                    case 5:
                        return (index + 1);

                    case 6:
                        return (index + 1);

                    case 7:
                        return (index + 3);

                    case 8:
                        return (index + 7);

                    case 9:
                        return (index + 4);

                    case 10:
                        return (index + 7);

                    case 11:
                        return (index + 8);

                    case 12:
                        return (index + 5);

                    case 13:
                        return (index + 3);

                    case 14:
                        return (index + 7);

                    case 15:
                        return (index + 3);

                    case 0x10:
                        return (index + 3);

                    case 0x11:
                        return (index + 2);

                    case 0x12:
                        return (index + 7);

                    case 0x13:
                        return (index + 2);

                    case 20:
                        return (index + 4);

                    case 0x15:
                        return (index + 6);

                    case 0x16:
                        return (index + 4);

                    case 0x17:
                        return (index + 3);

                    case 0x18:
                        return (index + 5);

                    case 0x19:
                        return (index + 3);

                    case 0x1a:
                        return (index + 5);

                    case 0x1b:
                        return (index + 7);

                    case 0x1c:
                        return (index + 3);

                    case 0x1d:
                        return (index + 6);

                    case 30:
                        return (index + 7);

                    case 0x1f:
                        return (index + 7);

                    case 0x20:
                        return (index + 4);

                    case 0x21:
                        return (index + 6);

                    case 0x22:
                        return (index + 5);

                    case 0x23:
                        return (index + 3);

                    case 0x24:
                        return (index + 6);

                    case 0x25:
                        return (index + 3);

                    case 0x26:
                        return (index + 1);

                    case 0x27:
                        return (index + 6);

                    case 40:
                        return (index + 2);

                    case 0x29:
                        return (index + 6);

                    case 0x2a:
                        return (index + 1);

                    case 0x2b:
                        return (index + 1);

                    case 0x2c:
                        return (index + 3);

                    case 0x2d:
                        return (index + 3);

                    case 0x2e:
                        return (index + 6);

                    case 0x2f:
                        return (index + 3);

                    case 0x30:
                        return (index + 4);

                    case 0x31:
                        return (index + 7);

                    case 50:
                        return (index + 4);

                    case 0x33:
                        return (index + 3);

                    case 0x34:
                        return (index + 8);

                    case 0x35:
                        return (index + 7);

                    case 0x36:
                        return (index + 1);

                    case 0x37:
                        return (index + 5);

                    case 0x38:
                        return (index + 5);

                    case 0x39:
                        return (index + 7);

                    case 0x3a:
                        return (index + 3);

                    case 0x3b:
                        return (index + 8);

                    case 60:
                        return (index + 5);

                    case 0x3d:
                        return (index + 3);

                    case 0x3e:
                        return (index + 1);

                    case 0x3f:
                        return (index + 2);

                    case 0x40:
                        return (index + 6);

                    case 0x41:
                        return (index + 1);

                    case 0x42:
                        return (index + 4);

                    case 0x43:
                        return (index + 7);

                    case 0x44:
                        return (index + 6);

                    case 0x45:
                        return (index + 4);

                    case 70:
                        return (index + 6);

                    case 0x47:
                        return (index + 1);

                    case 0x48:
                        return (index + 1);

                    case 0x49:
                        return (index + 2);

                    case 0x4a:
                        return (index + 1);

                    case 0x4b:
                        return (index + 6);

                    case 0x4c:
                        return (index + 6);

                    case 0x4d:
                        return (index + 4);

                    case 0x4e:
                        return (index + 8);

                    case 0x4f:
                        return (index + 2);

                    case 80:
                        return (index + 6);

                    case 0x51:
                        return (index + 2);

                    case 0x52:
                        return (index + 4);

                    case 0x53:
                        return (index + 5);

                    case 0x54:
                        return (index + 2);

                    case 0x55:
                        return (index + 5);

                    case 0x56:
                        return (index + 7);

                    case 0x57:
                        return (index + 6);

                    case 0x58:
                        return (index + 5);

                    case 0x59:
                        return (index + 1);

                    case 90:
                        return (index + 7);

                    case 0x5b:
                        return (index + 8);

                    case 0x5c:
                        return (index + 1);

                    case 0x5d:
                        return (index + 2);

                    case 0x5e:
                        return (index + 1);

                    case 0x5f:
                        return (index + 7);

                    case 0x60:
                        return (index + 6);

                    case 0x61:
                        return (index + 7);

                    case 0x62:
                        return (index + 3);

                    case 0x63:
                        return (index + 3);

                    case 100:
                        return (index + 8);

                    case 0x65:
                        return (index + 7);

                    case 0x66:
                        return (index + 5);

                    case 0x67:
                        return (index + 8);

                    case 0x68:
                        return (index + 2);

                    case 0x69:
                        return (index + 4);

                    case 0x6a:
                        return (index + 2);

                    case 0x6b:
                        return (index + 7);

                    case 0x6c:
                        return (index + 7);

                    case 0x6d:
                        return (index + 4);

                    case 110:
                        return (index + 7);

                    case 0x6f:
                        return (index + 2);

                    case 0x70:
                        return (index + 7);

                    case 0x71:
                        return (index + 1);

                    case 0x72:
                        return (index + 2);

                    case 0x73:
                        return (index + 3);

                    case 0x74:
                        return (index + 7);

                    case 0x75:
                        return (index + 5);

                    case 0x76:
                        return (index + 1);

                    case 0x77:
                        return (index + 2);

                    case 120:
                        return (index + 2);

                    case 0x79:
                        return (index + 7);

                    case 0x7a:
                        return (index + 2);

                    case 0x7b:
                        return (index + 6);

                    case 0x7c:
                        return (index + 6);

                    case 0x7d:
                        return (index + 6);

                    case 0x7e:
                        return (index + 1);

                    case 0x7f:
                        return (index + 7);

                    case 0x80:
                        return (index + 1);

                    case 0x81:
                        return (index + 2);

                    case 130:
                        return (index + 8);

                    case 0x83:
                        return (index + 8);

                    case 0x84:
                        return (index + 1);

                    case 0x85:
                        return (index + 5);

                    case 0x86:
                        return (index + 3);

                    case 0x87:
                        return (index + 7);

                    case 0x88:
                        return (index + 6);

                    case 0x89:
                        return (index + 5);

                    case 0x8a:
                        return (index + 3);

                    case 0x8b:
                        return (index + 6);

                    case 0x8c:
                        return (index + 3);

                    case 0x8d:
                        return (index + 1);

                    case 0x8e:
                        return (index + 7);

                    case 0x8f:
                        return (index + 2);

                    case 0x90:
                        return (index + 3);

                    case 0x91:
                        return (index + 6);

                    case 0x92:
                        return (index + 1);

                    case 0x93:
                        return (index + 8);

                    case 0x94:
                        return (index + 8);

                    case 0x95:
                        return (index + 6);

                    case 150:
                        return (index + 8);

                    case 0x97:
                        return (index + 2);

                    case 0x98:
                        return (index + 6);

                    case 0x99:
                        return (index + 2);

                    case 0x9a:
                        return (index + 2);

                    case 0x9b:
                        return (index + 1);

                    case 0x9c:
                        return (index + 6);

                    case 0x9d:
                        return (index + 8);

                    case 0x9e:
                        return (index + 2);

                    case 0x9f:
                        return (index + 4);

                    case 160:
                        return (index + 4);

                    case 0xa1:
                        return (index + 3);

                    case 0xa2:
                        return (index + 6);

                    case 0xa3:
                        return (index + 6);

                    case 0xa4:
                        return (index + 5);

                    case 0xa5:
                        return (index + 8);

                    case 0xa6:
                        return (index + 1);

                    case 0xa7:
                        return (index + 3);

                    case 0xa8:
                        return (index + 6);

                    case 0xa9:
                        return (index + 4);

                    case 170:
                        return (index + 6);

                    case 0xab:
                        return (index + 3);

                    case 0xac:
                        return (index + 2);

                    case 0xad:
                        return (index + 4);

                    case 0xae:
                        return (index + 7);

                    case 0xaf:
                        return (index + 2);

                    case 0xb0:
                        return (index + 8);

                    case 0xb1:
                        return (index + 1);

                    case 0xb2:
                        return (index + 3);

                    case 0xb3:
                        return (index + 1);

                    case 180:
                        return (index + 6);

                    case 0xb5:
                        return (index + 1);

                    case 0xb6:
                        return (index + 8);

                    case 0xb7:
                        return (index + 4);

                    case 0xb8:
                        return (index + 2);

                    case 0xb9:
                        return (index + 6);

                    case 0xba:
                        return (index + 2);

                    case 0xbb:
                        return (index + 8);

                    case 0xbc:
                        return (index + 4);

                    case 0xbd:
                        return (index + 2);

                    case 190:
                        return (index + 2);

                    case 0xbf:
                        return (index + 6);

                    case 0xc0:
                        return (index + 3);

                    case 0xc1:
                        return (index + 8);

                    case 0xc2:
                        return (index + 2);

                    case 0xc3:
                        return (index + 8);

                    case 0xc4:
                        return (index + 3);

                    case 0xc5:
                        return (index + 2);

                    case 0xc6:
                        return (index + 6);

                    case 0xc7:
                        return (index + 3);

                    case 200:
                        return (index + 5);

                    case 0xc9:
                        return (index + 7);

                    case 0xca:
                        return (index + 2);

                    case 0xcb:
                        return (index + 5);

                    case 0xcc:
                        return (index + 8);

                    case 0xcd:
                        return (index + 6);

                    case 0xce:
                        return (index + 1);

                    case 0xcf:
                        return (index + 3);

                    case 0xd0:
                        return (index + 3);

                    case 0xd1:
                        return (index + 1);

                    case 210:
                        return (index + 1);

                    case 0xd3:
                        return (index + 6);

                    case 0xd4:
                        return (index + 5);

                    case 0xd5:
                        return (index + 2);

                    case 0xd6:
                        return (index + 7);

                    case 0xd7:
                        return (index + 4);

                    case 0xd8:
                        return (index + 4);

                    case 0xd9:
                        return (index + 3);

                    case 0xda:
                        return (index + 4);

                    case 0xdb:
                        return (index + 7);

                    case 220:
                        return (index + 7);

                    case 0xdd:
                        return (index + 2);

                    case 0xde:
                        return (index + 7);

                    case 0xdf:
                        return (index + 4);

                    case 0xe0:
                        return (index + 3);

                    case 0xe1:
                        return (index + 8);

                    case 0xe2:
                        return (index + 1);

                    case 0xe3:
                        return (index + 3);

                    case 0xe4:
                        return (index + 2);

                    case 0xe5:
                        return (index + 8);

                    case 230:
                        return (index + 7);

                    case 0xe7:
                        return (index + 7);

                    case 0xe8:
                        return (index + 4);

                    case 0xe9:
                        return (index + 1);

                    case 0xea:
                        return (index + 4);

                    case 0xeb:
                        return (index + 7);

                    case 0xec:
                        return (index + 7);

                    case 0xed:
                        return (index + 3);

                    case 0xee:
                        return (index + 4);

                    case 0xef:
                        return (index + 5);

                    case 240:
                        return (index + 6);

                    case 0xf1:
                        return (index + 7);

                    case 0xf2:
                        return (index + 5);

                    case 0xf3:
                        return (index + 4);

                    case 0xf4:
                        return (index + 2);

                    case 0xf5:
                        return (index + 5);

                    case 0xf6:
                        return (index + 2);

                    case 0xf7:
                        return (index + 1);

                    case 0xf8:
                        return (index + 1);

                    case 0xf9:
                        return (index + 7);

                    case 250:
                        return (index + 4);

                    case 0xfb:
                        return (index + 1);

                    case 0xfc:
                        return (index + 6);

                    case 0xfd:
                        return (index + 7);

                    case 0xfe:
                        return (index + 5);
                }
                return (index + 4);
            }
            if ((after > 1) && (before > 0))
            {
                if (rawCode < 0x80)
                {
                    return (index - 1);
                }
                return (index + 1);
            }
            return 0;
        }
    }
}
