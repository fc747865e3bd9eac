using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

namespace WindowsApplication4.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)SettingsBase.Synchronized(new Settings()));

        public Settings()
        {
        }

        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting, DefaultSettingValue("http://en3l1.ds.innogames.net/map/village.txt"), DebuggerNonUserCode]
        public string village
        {
            get
            {
                return (string)this["village"];
            }
            set
            {
                this["village"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("http://en3l1.ds.innogames.net/map/ally.txt"), DebuggerNonUserCode]
        public string ally
        {
            get
            {
                return (string)this["ally"];
            }
            set
            {
                this["ally"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("http://en3l1.ds.innogames.net/map/tribe.txt"), DebuggerNonUserCode]
        public string tribe
        {
            get
            {
                return (string)this["tribe"];
            }
            set
            {
                this["tribe"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("Black")]
        public Color abondonedColor
        {
            get
            {
                return (Color)this["abondonedColor"];
            }
            set
            {
                this["abondonedColor"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("True")]
        public bool showAbondoned
        {
            get
            {
                return (bool)this["showAbondoned"];
            }
            set
            {
                this["showAbondoned"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("False"), DebuggerNonUserCode]
        public bool showNonHighlighted
        {
            get
            {
                return (bool)this["showNonHighlighted"];
            }
            set
            {
                this["showNonHighlighted"] = value;
            }
        }

        [DefaultSettingValue("4"), UserScopedSetting, DebuggerNonUserCode]
        public decimal zoomski
        {
            get
            {
                return (decimal)this["zoomski"];
            }
            set
            {
                this["zoomski"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("500"), DebuggerNonUserCode]
        public string centerX
        {
            get
            {
                return (string)this["centerX"];
            }
            set
            {
                this["centerX"] = value;
            }
        }

        [DefaultSettingValue("500"), DebuggerNonUserCode, UserScopedSetting]
        public string centerY
        {
            get
            {
                return (string)this["centerY"];
            }
            set
            {
                this["centerY"] = value;
            }
        }

        [DefaultSettingValue("False"), DebuggerNonUserCode, UserScopedSetting]
        public bool useProxy
        {
            get
            {
                return (bool)this["useProxy"];
            }
            set
            {
                this["useProxy"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("http://"), UserScopedSetting]
        public string proxyAddress
        {
            get
            {
                return (string)this["proxyAddress"];
            }
            set
            {
                this["proxyAddress"] = value;
            }
        }

        [DefaultSettingValue("True"), DebuggerNonUserCode, UserScopedSetting]
        public bool Autoresize
        {
            get
            {
                return (bool)this["Autoresize"];
            }
            set
            {
                this["Autoresize"] = value;
            }
        }

        [DefaultSettingValue("-99"), DebuggerNonUserCode, UserScopedSetting]
        public decimal TimeAdjustment
        {
            get
            {
                return (decimal)this["TimeAdjustment"];
            }
            set
            {
                this["TimeAdjustment"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("")]
        public string ShowVillagesFor
        {
            get
            {
                return (string)this["ShowVillagesFor"];
            }
            set
            {
                this["ShowVillagesFor"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("30"), UserScopedSetting]
        public decimal LandTimeDifference
        {
            get
            {
                return (decimal)this["LandTimeDifference"];
            }
            set
            {
                this["LandTimeDifference"] = value;
            }
        }

        [DefaultSettingValue("2"), DebuggerNonUserCode, UserScopedSetting]
        public decimal UpdateExecutingAttacksDisplay
        {
            get
            {
                return (decimal)this["UpdateExecutingAttacksDisplay"];
            }
            set
            {
                this["UpdateExecutingAttacksDisplay"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("0"), DebuggerNonUserCode]
        public int TimeFormat
        {
            get
            {
                return (int)this["TimeFormat"];
            }
            set
            {
                this["TimeFormat"] = value;
            }
        }

        [DefaultSettingValue("False"), UserScopedSetting, DebuggerNonUserCode]
        public bool ShowLegend
        {
            get
            {
                return (bool)this["ShowLegend"];
            }
            set
            {
                this["ShowLegend"] = value;
            }
        }

        [DefaultSettingValue("http://www.maptool.example/startup.asmx"), SpecialSetting(SpecialSetting.WebServiceUrl), DebuggerNonUserCode, ApplicationScopedSetting]
        public string twplusplus_StartupCheck_startup
        {
            get
            {
                return (string)this["twplusplus_StartupCheck_startup"];
            }
        }

        [DefaultSettingValue("False"), UserScopedSetting, DebuggerNonUserCode]
        public bool MuteSound
        {
            get
            {
                return (bool)this["MuteSound"];
            }
            set
            {
                this["MuteSound"] = value;
            }
        }

        [SpecialSetting(SpecialSetting.WebServiceUrl), DebuggerNonUserCode, ApplicationScopedSetting, DefaultSettingValue("http://localhost/twplusplus/startup.asmx")]
        public string twplusplus_localhost_StartupCheck_startup
        {
            get
            {
                return (string)this["twplusplus_localhost_StartupCheck_startup"];
            }
        }

        [SpecialSetting(SpecialSetting.WebServiceUrl), ApplicationScopedSetting, DefaultSettingValue("http://www.maptool.example/reportretrieve.asmx"), DebuggerNonUserCode]
        public string twplusplus_ReportRetrieve_ReportRetrieve
        {
            get
            {
                return (string)this["twplusplus_ReportRetrieve_ReportRetrieve"];
            }
        }

        [DefaultSettingValue("1"), DebuggerNonUserCode, UserScopedSetting]
        public string world
        {
            get
            {
                return (string)this["world"];
            }
            set
            {
                this["world"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("0"), DebuggerNonUserCode]
        public int Servertype
        {
            get
            {
                return (int)this["Servertype"];
            }
            set
            {
                this["Servertype"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("tribalwars.net."), ApplicationScopedSetting]
        public string ServerName1
        {
            get
            {
                return (string)this["ServerName1"];
            }
        }

        [DefaultSettingValue("plemiona.pl."), ApplicationScopedSetting, DebuggerNonUserCode]
        public string ServerName2
        {
            get
            {
                return (string)this["ServerName2"];
            }
        }

        [DebuggerNonUserCode, ApplicationScopedSetting, DefaultSettingValue("tribalwars.nl.")]
        public string ServerName3
        {
            get
            {
                return (string)this["ServerName3"];
            }
        }
    }
}
