using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace INK.View.Properties
{
    [CompilerGenerated]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "18.10.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0, 0")]
        public Point MainLocation
        {
            get
            {
                return (Point)this["MainLocation"];
            }
            set
            {
                this["MainLocation"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("0, 0")]
        public Size MainSize
        {
            get
            {
                return (Size)this["MainSize"];
            }
            set
            {
                this["MainSize"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("False")]
        public bool MainMaximized
        {
            get
            {
                return (bool)this["MainMaximized"];
            }
            set
            {
                this["MainMaximized"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string GridRechnungColumns
        {
            get
            {
                return (string)this["GridRechnungColumns"];
            }
            set
            {
                this["GridRechnungColumns"] = value;
            }
        }

        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string GridObjektColumns
        {
            get
            {
                return (string)this["GridObjektColumns"];
            }
            set
            {
                this["GridObjektColumns"] = value;
            }
        }
    }
}
