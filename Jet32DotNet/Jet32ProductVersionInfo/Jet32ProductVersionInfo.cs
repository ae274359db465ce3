using System.Diagnostics.CodeAnalysis;

namespace Jet32ProductVersionInfo
{
    /// <summary>
    /// This class contains all information about the current software version
    /// The version string can/should be read by GUI's to show the software version
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// This string contains the current PMC2/Jet32 application version (format x.y.z.t)
        /// </summary>
        public const string ProductVersion = "1.53.0.3972";
        /// <summary>
        /// This string contains the company name
        /// </summary>
        public const string Companyname = "Example Industries, Germany";
        /// <summary>
        /// This string contains Copyright information
        /// </summary>
        public const string Copyright = "Copyright (c) 2021, Example Industries";
    }
}
