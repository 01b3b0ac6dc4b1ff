using System;

namespace QUARAREN
{
    /// <summary>
    /// Interface allowing items to be serialized to and from byte arrays.
    /// </summary>
    public interface IGSerializable 
    {

        /// <summary>
        /// Retrieve the byte array representation of the item.
        /// </summary>
        /// <returns>The byte array representation of the item.</returns>
        byte[] ToBytes();

        /// <summary>
        /// Set the current object from the provided set of values (byte array representation).
        /// </summary>
        /// <param name="values">Byte array representation of an item.</param>
        void SetFromBytes(byte[] values);
    }

}
