/*
 * Base class for byte transforms, where each subclass supplies Encode(byte[]) and the helpers here
 * move data through streams and arrays by way of that single method. The read helpers copy the
 * requested bytes first and then encode them, while the write helpers encode first and then store
 * the result. The single-byte overload wraps its byte in a one-element array.
 */
namespace QUARAREN.Security
{
    using System;
    using System.IO;

    public abstract class SecurityEncoder
    {
        /// <summary>
        /// Set once in the constructor and never changed afterwards.
        /// </summary>
        public readonly SecurityLevel SecurityLevel;

        #region Constructors

        public SecurityEncoder(SecurityLevel securityLevel)
        {
            this.SecurityLevel = securityLevel;
        }

        #endregion Constructors

        #region abstract Methods

        public abstract byte[] Encode(byte[] bytesToEncode);

        #endregion abstract Methods

        #region Normal Encode Methods

        public void WriteToStream(Stream stream, byte[] bytes)
        {
            stream.Write(this.Encode(bytes), 0, bytes.Length);
        }

        /// <summary>
        /// Writes the encoded output starting at arrayOffsetIndex, so the target array needs room
        /// for the whole encoded length past that offset.
        /// </summary>
        public void WriteToArray(byte[] array, int arrayOffsetIndex, byte[] bytes)
        {
            bytes = this.Encode(bytes);
            for (int i = 0; i < bytes.Length; i++)
            {
                array[i + arrayOffsetIndex] = bytes[i];
            }
        }

        public byte[] ReadFromStream(Stream stream, int length)
        {
            byte[] bytes = new byte[length];
            // Reads until all bytes are there or the stream ends; only bytes past the end stay zero
            // and are encoded along with the rest.
            int read = stream.Read(bytes, 0, length);
            stream.ReadAtLeast(bytes.AsSpan(read), length - read, false);
            return this.Encode(bytes);
        }

        /// <summary>
        /// Copies length bytes starting at arrayOffsetIndex, so offset plus length must not exceed
        /// the array's size.
        /// </summary>
        public byte[] ReadFromArray(byte[] array, int arrayOffsetIndex, int length)
        {
            byte[] bytes = new byte[length];
            for (int i = 0; i < length; i++)
            {
                bytes[i] = array[i + arrayOffsetIndex];
            }
            return this.Encode(bytes);
        }

        #endregion Normal Encode Methods

        #region Optimized Encode Methods

        /// <summary>
        /// Allocates a new one-element array on every call and returns the first byte of the
        /// encoded result.
        /// </summary>
        public byte Encode(byte byteToEncode)
        {
            byte[] bytes = new byte[1];
            bytes[0] = byteToEncode;

            return this.Encode(bytes)[0];
        }

        #endregion Optimized Encode Methods
    }
}
