using System.Text;

namespace QUARAREN.Security
{
    /// <summary>
    /// Defines the security levels used when encrypting.<br />
    /// <strong>Low</strong> - Symbolic only; doesn't really restrict access.<br />
    /// <strong>Medium</strong> - Attempts to restrict access to file, simple method.<br />
    /// <strong>High</strong> - Attempts to restrict access to file, use as a last resort.
    /// </summary>
    public enum SecurityLevel : int
    {

        /// <summary>
        /// Low security; symbolic (Encoding only). 
        /// Keyless.
        /// </summary>
        Low = 0,

        /// <summary>
        /// Med security; restricts basic access only. 
        /// Keyed required.
        /// </summary>
        Medium = 1,

        /// <summary>
        /// High security; attempting to restrict access to file, use as a last resort. 
        /// Key required.
        /// </summary>
        High = 2
    };

}
