/*
 * Typed per-user settings built on ApplicationSettingsBase. Each property reads or writes its
 * entry through the base indexer, keyed by a string that must match the property name. When the
 * user has saved nothing, the entry falls back to its DefaultSettingValue. Changes stay in memory
 * until Save is called, as TipsWindow does after changing StartupTips.
 */
using System.Configuration;

namespace BluetoothAdvertisingSoftwareWPF.Properties
{
    /// <summary>
    /// The user's settings, saved per user by the .NET settings provider.
    /// </summary>
    public sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that the base class locks reads and writes
        /// coming from several threads.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool FirstStart
        {
            // The cast unboxes a bool parsed from the default "True" or from the user's saved
            // value, so the indexer key must stay exactly "FirstStart".
            get { return (bool)this["FirstStart"]; }
            set { this["FirstStart"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("en")]
        public string Language
        {
            // App.SetCulture passes this string to new CultureInfo, which throws if the value is
            // not a known culture name.
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SendFiles
        {
            get { return (bool)this["SendFiles"]; }
            set { this["SendFiles"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool SendVCards
        {
            get { return (bool)this["SendVCards"]; }
            set { this["SendVCards"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool DiscoverAutomatically
        {
            // This is the only bool setting here that defaults to False.
            get { return (bool)this["DiscoverAutomatically"]; }
            set { this["DiscoverAutomatically"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool EnableSounds
        {
            get { return (bool)this["EnableSounds"]; }
            set { this["EnableSounds"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool StartupTips
        {
            // TipsWindow loads its show-at-start checkbox from this value and saves it on each
            // click.
            get { return (bool)this["StartupTips"]; }
            set { this["StartupTips"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AutoStartup
        {
            get { return (bool)this["AutoStartup"]; }
            set { this["AutoStartup"] = value; }
        }
    }
}
