/*
 * Holds the user-scoped preferences: the interface language, the folder to scan, the subfolders to
 * skip and the file types to look for. One synchronized instance is shared through Default. Each
 * property reads and writes the base class indexer under its own name, so the name string and the
 * property must match.
 */
namespace hvdb.Properties
{
    /// <summary>
    /// The user's saved choices: language, the folder to scan and its filters.
    /// </summary>
    public sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the settings so that reads and writes from more than one thread go
        /// through one lock, and the wrapper is created once when the class is first used.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that still holds its default value as empty, so each one is set
        /// before saving.
        /// </summary>
        public override void Save()
        {
            // Going through Properties covers every declared setting, including ones that were
            // never read or changed in this session.
            foreach (System.Configuration.SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        /// <summary>
        /// User-scoped settings are kept per user and can be changed and saved while the program
        /// runs.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("sv")]
        public string default_lang
        {
            get { return ((string)(this["default_lang"])); }
            set { this["default_lang"] = value; }
        }

        /// <summary>
        /// An empty folder is the starting value until the user picks one.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string default_location
        {
            get { return ((string)(this["default_location"])); }
            set { this["default_location"] = value; }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string default_exclude_dirs
        {
            get { return ((string)(this["default_exclude_dirs"])); }
            set { this["default_exclude_dirs"] = value; }
        }

        /// <summary>
        /// A '|'-separated list of extensions without leading dots.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("avi|mpg|mpeg|mov|mp4|wmv")]
        public string default_include_types
        {
            get { return ((string)(this["default_include_types"])); }
            set { this["default_include_types"] = value; }
        }
    }
}
