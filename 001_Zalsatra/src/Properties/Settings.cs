namespace Zalsatra.Properties {
    /// <summary>
    /// User settings: the main window's placement, saved on close and restored at start.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public double Left {
            get { return (double)this["Left"]; }
            set { this["Left"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public double Top {
            get { return (double)this["Top"]; }
            set { this["Top"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public double Height {
            get { return (double)this["Height"]; }
            set { this["Height"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("0")]
        public double Width {
            get { return (double)this["Width"]; }
            set { this["Width"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool Maximized {
            get { return (bool)this["Maximized"]; }
            set { this["Maximized"] = value; }
        }
    }
}
