using System.Configuration;

namespace Learns
{
    /// <summary>
    /// The stored "database": user settings that keep the saved words between runs.
    /// </summary>
    public class Final : ApplicationSettingsBase
    {
        /// <summary>
        /// Saved pairs joined by ", ". An empty string means no stored words.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Words
        {
            get { return (string)this["Words"]; }
            set { this["Words"] = value; }
        }
    }
}
