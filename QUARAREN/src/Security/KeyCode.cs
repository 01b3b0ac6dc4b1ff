/*
 * Derives a fixed byte sequence from a password and an optional additional key, and hands it out
 * through two independent cursors. The constructor arranges password and additional bytes into a
 * base array, then mixes it in three passes whose byte arithmetic wraps modulo 256. GetNextByte
 * walks the array forwards and GetNextChangeByte walks it backwards, each wrapping at the end, and
 * Reset puts both cursors back to their start. The same password and additional key bytes always
 * yield the same sequence, since nothing else feeds into it.
 */
using System;

namespace QUARAREN.Security
{
    /// <summary>
    /// Klasse, welche für einen Passwort Key einen Code Key generiert:
    /// 
    /// Je nachdem, ob ein AdditionalKey vorhanden ist, ändert sich sowohl der generierte CodeKey,
    /// als auch der generierte ÄnderungsKey, welcher für neue CodeKey zurate gezogen wird
    /// </summary>
    public sealed class KeyCode
    {
        /// <summary>
        /// Forward read position into key; set back to 0 once it reaches key.Length.
        /// </summary>
        private int index;
        /// <summary>
        /// Backward read position into key; set back to key.Length - 1 once it drops below 0.
        /// </summary>
        private int indexChange;
        /// <summary>
        /// Mixed key material built once in SetKey; both cursors read from it and nothing changes
        /// it afterwards.
        /// </summary>
        private byte[] key;

        /// <summary>
        /// Konstruiert einen KeyCode
        /// </summary>
        /// <param name="passwordKey">Key, der für die Codierung / Decodierung verwendet wird,
        /// sehr sinnvoll ist ein Passwort</param>
        /// <param name="additionalKey">Kann der KeyCode rekonstruiert werden, muss diese Angabe 
        /// gleich sein</param>
        public KeyCode(byte[] passwordKey, byte[] additionalKey)
        {
            SetKey(passwordKey, additionalKey);
        }

        /// <summary>
        /// Setzt den Code Key und den Änderungs Key
        /// </summary>
        /// <param name="passwordKey">Key, der für die Codierung / Decodierung verwendet wird,
        /// sehr sinnvoll ist ein Passwort</param>
        /// <param name="additionalKey">Kann der KeyCode rekonstruiert werden, muss diese Angabe 
        /// gleich sein</param>
        private void SetKey(byte[] passwordKey, byte[] additionalKey)
        {
            // A null or empty password throws below, while a null or empty additional key takes
            // the password-only branch, so both of those give the same key.
            if (passwordKey != null && passwordKey.Length > 0)
            {
                // Wenn ein AdditionsKey vorhanden ist, muss folgender Teil erarbeitet werden
                if (additionalKey != null && additionalKey.Length > 0)
                {
                    // Length is twice the password plus the additional key plus four, e.g. 3
                    // password and 2 additional bytes give 12.
                    key = new Byte[passwordKey.Length * 2 + additionalKey.Length + 4];

                    int z = 0;
                    // Layout: last and first password byte, the whole password, the whole
                    // additional key, the password from its second byte, then the first byte
                    // again.
                    key[z] = passwordKey[passwordKey.Length - 1]; z++;
                    key[z] = passwordKey[0]; z++;
                    for (int i = 0; i < passwordKey.Length; i++)
                    {
                        key[z] = passwordKey[i]; z++;
                    }

                    for (int i = 0; i < additionalKey.Length - 1; i++)
                    {
                        key[z] = additionalKey[i]; z++;
                    }

                    key[z] = additionalKey[additionalKey.Length - 1]; z++;

                    for (int i = 1; i < passwordKey.Length; i++)
                    {
                        key[z] = passwordKey[i]; z++;
                    }
                    key[z] = passwordKey[0]; z++;
                }
                else
                {
                    // Without an additional key the length is twice the password plus five, e.g.
                    // 11 for a 3-byte password.
                    this.key = new Byte[passwordKey.Length * 2 + 5];

                    int zWrite = 0;
                    // Layout: first and last password byte, the whole password, the last byte
                    // twice, the password from its second byte, then the last byte again.
                    this.key[zWrite] = passwordKey[0]; zWrite++;
                    this.key[zWrite] = passwordKey[passwordKey.Length - 1]; zWrite++;
                    for (int i = 0; i < passwordKey.Length; i++)
                    {
                        this.key[zWrite] = passwordKey[i]; zWrite++;
                    }
                    this.key[zWrite] = passwordKey[passwordKey.Length - 1]; zWrite++;

                    this.key[zWrite] = passwordKey[passwordKey.Length - 1]; zWrite++;
                    for (int i = 1; i < passwordKey.Length; i++)
                    {
                        this.key[zWrite] = passwordKey[i]; zWrite++;
                    }
                    this.key[zWrite] = passwordKey[passwordKey.Length - 1]; zWrite++;
                }
                // Adds the password repeated cyclically, so key[z] gains passwordKey[z %
                // passwordKey.Length]; the byte cast wraps sums above 255.
                int zMin = 0;
                for (int z = 0; z < key.Length; z++)
                {
                    if (zMin >= passwordKey.Length) zMin = 0;
                    key[z] = (byte)(key[z] + (passwordKey[zMin])); zMin++;
                }

                // mode cycles 0 to 9 once per byte and mode 0 leaves the byte unchanged; a mode
                // that looks back 2, 3 or 4 positions is first reached at z = mode, so z - 4 never
                // goes below 0.
                short mode = 0;
                // f indexes the password: it steps by one per byte, jumps further in modes 1, 2
                // and 6, restarts in mode 9, and is set to 0 rather than wrapped by remainder once
                // it reaches the password length.
                int f = 0;
                for (int z = 0; z < this.key.Length; z++)
                {
                    switch (mode)
                    {
                        case 1:
                            this.key[z] = (byte)(this.key[z] - this.key[z - 1]);
                            f = f + 2;
                            break;
                        case 2:
                            this.key[z] = (byte)(this.key[z] + this.key[z - 1]);
                            f = f + 1;
                            break;
                        case 3:
                            this.key[z] = (byte)(this.key[z] + (passwordKey[f] + this.key[z - 1]));
                            break;
                        case 4:
                            this.key[z] = (byte)(this.key[z] + this.key[z - 3]);
                            break;
                        case 5:
                            this.key[z] = (byte)(this.key[z] + (this.key[z - 3] + 6));
                            break;
                        case 6:
                            this.key[z] = (byte)(this.key[z] + this.key[z - 2]);
                            f = f + 3;
                            break;
                        case 7:
                            this.key[z] = (byte)(this.key[z] - passwordKey[f]);
                            break;
                        case 8:
                            this.key[z] = (byte)(this.key[z] - this.key[z - 2]);
                            break;
                        case 9:
                            this.key[z] = (byte)(this.key[z] + this.key[z - 4]);
                            f = 0;
                            break;
                    }
                    mode++;
                    if (mode > 9) mode = 0;
                    f++;
                    if (f >= passwordKey.Length) f = 0;
                }
                // mode and f are not reset, so this pass continues where the last one stopped:
                // with 12 bytes, mode was incremented 12 times and starts at 12 % 10 = 2. Mode 0
                // leaves a byte as it is; the others add or subtract the current password byte.
                for (int z = 0; z < this.key.Length; z++)
                {
                    switch (mode)
                    {
                        case 1:
                            this.key[z] = (byte)(this.key[z] - passwordKey[f]);
                            break;
                        case 2:
                            this.key[z] = (byte)(this.key[z] + passwordKey[f]);
                            break;
                        case 3:
                            this.key[z] = (byte)(this.key[z] - passwordKey[f]);
                            break;
                        case 4:
                            this.key[z] = (byte)(this.key[z] + passwordKey[f]);
                            break;
                        case 5:
                            this.key[z] = (byte)(this.key[z] - passwordKey[f]);
                            break;
                        case 6:
                            this.key[z] = (byte)(this.key[z] + passwordKey[f]);
                            break;
                        case 7:
                            this.key[z] = (byte)(this.key[z] - passwordKey[f]);
                            break;
                        case 8:
                            this.key[z] = (byte)(this.key[z] + passwordKey[f]);
                            break;
                        case 9:
                            this.key[z] = (byte)(this.key[z] + passwordKey[f]);
                            break;
                    }
                    mode++;
                    if (mode > 9) mode = 0;
                    f++;
                    if (f >= passwordKey.Length) f = 0;
                }
                // The forward cursor starts at the first byte, the change cursor at the last.
                index = 0;
                indexChange = this.key.Length - 1;
            }
            else
            {
                // No key is built, so the constructor fails and no KeyCode exists for an absent
                // password.
                throw new Exception("PasswordKey nicht zugewiesen");
            }
        }

        /// <summary>
        /// Setzt den Index und IndexChange auf den Grundwert
        /// </summary>
        public void Reset()
        {
            // Restarts both sequences, so a reader gets the same bytes again as right after
            // construction.
            index = 0;
            indexChange = key.Length - 1;
        }
        /// <summary>
        /// Read next Byte for Code
        /// </summary>
        /// <returns>Next Byte of CodeKey</returns>
        public byte GetNextByte()
        {
            // Wraps before reading, so after the last byte the next call returns key[0] again.
            if (index >= key.Length) index = 0;
            byte returnB = key[index];
            index++;
            return returnB;
        }

        /// <summary>
        /// Read next Byte for change in new Code
        /// </summary>
        /// <returns>Next Change Byte CodeKey</returns>
        public byte GetNextChangeByte()
        {
            // Counts down from the last byte, e.g. with 11 bytes it returns key[10], key[9] …
            // key[0], then key[10] again.
            if (indexChange < 0) indexChange = key.Length - 1;
            byte returnB = key[indexChange];
            indexChange--;
            return returnB;
        }
    }
}
