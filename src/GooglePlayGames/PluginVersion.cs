using System.Diagnostics.CodeAnalysis;
using GooglePlayGames.OurUtils;
using UnityEngine;

namespace GooglePlayGames
{
    /// <summary>
    /// The class is left instantiable instead of static; the suppression records that its public
    /// constructor belongs to the client API.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "Keep client API stable")]
    public class PluginVersion
    {

        
        /// <summary>
        /// These older keys use the same form as VersionKey: the version number without dots,
        /// zero-padded, so 0.9.36 becomes 00936.
        /// </summary>
        public const string VersionKeyCPP = "00911";
        public const string VersionKeyU5 = "00915";
        public const string VersionKey27Patch = "00927a";
        public const string VersionKeyJarResolver = "00928";
        public const string VersionKeyNativeCRM = "00930";
        public const string VersionKeyJNIStats = "00934";
        public const string VersionKeyJarResolverDLL = "00935";
        /// <summary>
        /// The plugin version as an integer.
        /// </summary>
        public const int VersionInt = 2358;

        /// <summary>
        /// The plugin version as a string.
        /// </summary>
        public const string VersionString = "0.9.36";

        /// <summary>
        /// The plugin version key
        /// </summary>
        /// <remarks>
        /// This is useful for external systems tying into the plugin.
        /// </remarks>
        public const string VersionKey = "00936";

        /// <summary>
        /// The minimum version of Google Play Services required
        /// </summary>
        public const int MinGmsCoreVersionCode = 8487000;

        /// <summary>
        /// The version constraint for Google Play Services
        /// </summary>
        public const string PlayServicesVersionConstraint = "9+";
    }
}
