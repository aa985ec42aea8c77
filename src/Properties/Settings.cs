/*
 * Six user-scoped strings stored through ApplicationSettingsBase, with each property reading and
 * writing the indexer under its own name. A setting that was never saved reads as the empty
 * string. Changes persist only once Save is called on the instance.
 */
using System.Configuration;

namespace DBCompare.Properties
{
    /// <summary>
    /// User settings: the recent servers, RecentServer1 the newest (Common.ReadRecentList and
    /// WriteRecentList).
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// The indexer key must match the property name exactly; a key with no matching property
        /// throws SettingsPropertyNotFoundException.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string RecentServer1 { get { return (string)this["RecentServer1"]; } set { this["RecentServer1"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string RecentServer2 { get { return (string)this["RecentServer2"]; } set { this["RecentServer2"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string RecentServer3 { get { return (string)this["RecentServer3"]; } set { this["RecentServer3"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string RecentServer4 { get { return (string)this["RecentServer4"]; } set { this["RecentServer4"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string RecentServer5 { get { return (string)this["RecentServer5"]; } set { this["RecentServer5"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string RecentServer6 { get { return (string)this["RecentServer6"]; } set { this["RecentServer6"] = value; } }
    }
}
