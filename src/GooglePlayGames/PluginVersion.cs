namespace GooglePlayGames
{
    /// <summary>
    /// Version information about the Google Play Games plugin for Unity.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The version key to use when checking for updates.
        /// This doesn't strictly just represent the version number;
        /// it also includes the Unity version that the plugin is targeted towards.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>
        /// The version key to use when checking for Unity 5.0 only updates.
        /// </summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// The version number of the plugin encoded into an integer.
        /// </summary>
        public const int VersionInt = 2325;

        /// <summary>
        /// The display string of the plugin version.
        /// </summary>
        public const string VersionString = "0.9.15";

        /// <summary>
        /// The version key to use when checking for updates.
        /// This doesn't strictly just represent the version number;
        /// it also includes the Unity version that the plugin is targeted towards.
        /// </summary>
        public const string VersionKey = "00915";

        /// <summary>
        /// The minimum version of Google Play Services that this plugin
        /// supports.
        /// </summary>
        public const int MinGmsCoreVersionCode = 0;
    }
}
