using System.Configuration;

namespace DiffSchema.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("localhost")]
        public string SMTPServer
        {
            get
            {
                return ((string)(this["SMTPServer"]));
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("25")]
        public string SMTPPort
        {
            get
            {
                return ((string)(this["SMTPPort"]));
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        public string SMTPUsername
        {
            get
            {
                return ((string)(this["SMTPUsername"]));
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("")]
        public string SMTPPassword
        {
            get
            {
                return ((string)(this["SMTPPassword"]));
            }
        }
    }
}
