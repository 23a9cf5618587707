using System.CodeDom.Compiler;
using System.Configuration;
using System.Drawing;

namespace PDF.View.Enhanced.Properties
{
[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.11.0.0")]
internal sealed class Settings : ApplicationSettingsBase
{
private static Settings defaultInstance = (Settings)(object)ApplicationSettingsBase.Synchronized(new Settings());
public static Settings Default => defaultInstance;

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("0, 0")]
public Point MangelLocation
{
get => (Point)this["MangelLocation"];
set => this["MangelLocation"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("300, 500")]
public Size MangelSize
{
get => (Size)this["MangelSize"];
set => this["MangelSize"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("0, 0")]
public Point KesaLocation
{
get => (Point)this["KesaLocation"];
set => this["KesaLocation"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("450, 450")]
public Size KesaSize
{
get => (Size)this["KesaSize"];
set => this["KesaSize"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("0, 0")]
public Point AdrBuchLocation
{
get => (Point)this["AdrBuchLocation"];
set => this["AdrBuchLocation"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("380, 570")]
public Size AdrBuchSize
{
get => (Size)this["AdrBuchSize"];
set => this["AdrBuchSize"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("0, 0")]
public Point ComboLocation
{
get => (Point)this["ComboLocation"];
set => this["ComboLocation"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("380, 400")]
public Size ComboSize
{
get => (Size)this["ComboSize"];
set => this["ComboSize"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("0, 0")]
public Point ParteiLocation
{
get => (Point)this["ParteiLocation"];
set => this["ParteiLocation"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("380, 485")]
public Size ParteiSize
{
get => (Size)this["ParteiSize"];
set => this["ParteiSize"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("0, 0")]
public Point PersonLocation
{
get => (Point)this["PersonLocation"];
set => this["PersonLocation"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("380, 410")]
public Size PersonSize
{
get => (Size)this["PersonSize"];
set => this["PersonSize"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("0, 0")]
public Point AnlageLocation
{
get => (Point)this["AnlageLocation"];
set => this["AnlageLocation"] = value;
}

[UserScopedSetting]
[global::System.Diagnostics.DebuggerNonUserCode]
[DefaultSettingValue("950, 420")]
public Size AnlageSize
{
get => (Size)this["AnlageSize"];
set => this["AnlageSize"] = value;
}
}
}
