using System.Configuration;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace meltaRo.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance;
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool StartPage
        {
            get
            {
                return (bool)base["StartPage"];
            }
            set
            {
                base["StartPage"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool KeepAspectRatio
        {
            get
            {
                return (bool)base["KeepAspectRatio"];
            }
            set
            {
                base["KeepAspectRatio"] = value;
            }
        }

        [DefaultSettingValue("")]
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public string LatestOutputFolder
        {
            get
            {
                return (string)base["LatestOutputFolder"];
            }
            set
            {
                base["LatestOutputFolder"] = value;
            }
        }

        [DefaultSettingValue("")]
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public string LatestPictureFolder
        {
            get
            {
                return (string)base["LatestPictureFolder"];
            }
            set
            {
                base["LatestPictureFolder"] = value;
            }
        }

        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        [UserScopedSetting]
        public string LatestVideoFolder
        {
            get
            {
                return (string)base["LatestVideoFolder"];
            }
            set
            {
                base["LatestVideoFolder"] = value;
            }
        }

        [DefaultSettingValue("")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public string LatestFlashFolder
        {
            get
            {
                return (string)base["LatestFlashFolder"];
            }
            set
            {
                base["LatestFlashFolder"] = value;
            }
        }

        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        [UserScopedSetting]
        public string LatestRtfFolder
        {
            get
            {
                return (string)base["LatestRtfFolder"];
            }
            set
            {
                base["LatestRtfFolder"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string LatestGifFolder
        {
            get
            {
                return (string)base["LatestGifFolder"];
            }
            set
            {
                base["LatestGifFolder"] = value;
            }
        }

        [DefaultSettingValue("")]
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public string LatestProjectFolder
        {
            get
            {
                return (string)base["LatestProjectFolder"];
            }
            set
            {
                base["LatestProjectFolder"] = value;
            }
        }

        [DebuggerNonUserCode]
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Resource
        {
            get
            {
                return (string)base["Resource"];
            }
            set
            {
                base["Resource"] = value;
            }
        }

        [DefaultSettingValue("True")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public bool UpgradeRequired
        {
            get
            {
                return (bool)base["UpgradeRequired"];
            }
            set
            {
                base["UpgradeRequired"] = value;
            }
        }

        static Settings()
        {
            defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
        }
    }
}
