using System.IO;

#if NETFX_CORE

using Windows.Storage;

#endif //NETFX_CORE

namespace QUARAREN.IO
{
    /// <summary>
    /// Abstract across .NET Data Providers and raw MemoryStreams to allow
    /// the use of BinaryWriter/Reader regardless of the compression or encoding used.
    /// </summary>
    public interface IDataProvider
    {

        /// <summary>
        /// Retrieves an open Stream of the specified file.
        /// </summary>
        /// <param name="fileName">File to open.</param>
        /// <returns>Open access reference encapsulating storage type.</returns>
        StreamOperator GetStream( string fileName );
    }

}
