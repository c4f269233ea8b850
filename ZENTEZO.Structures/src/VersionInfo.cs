/*
 * Exposes two static readers, one for a version and one for a beta version, each typed as
 * System.Version.
 */
using System;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Provides information about version.
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// Gets the version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Version GetVersion()
        {
            // Null comes back on every call, so callers that compare or format the result must
            // check for null first.
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Version GetVersionBeta()
        {
            return null;
        }

    }
}
