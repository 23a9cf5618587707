using System.IO;
using System.Xml;
using System.Xml.Serialization;
using JALVORO.Engine.SyncHandler;
using MeldaVex.DBLoader;
using QuaneNo.Records;

namespace JALVORO.Engine.ViewModels;

/// <summary>
/// The settings a device sent (its settings file, unpacked by SyncLogExchange into
/// CONF/&lt;device&gt;). Saving keeps the copy and sends each changed value to the device as
/// "ChangeSetting:Name=Value" (bool as True/False, int as "(int)n"), which the device applies.
/// Settings is null while the device has sent none.
/// </summary>
public class DataModulDeviceSettings : DataModulBase
{
    private readonly string deviceName;
    private readonly RecordSettings original;

    public DataModulDeviceSettings(DbController cont, string deviceName) : base(cont)
    {
        this.deviceName = deviceName;
        var dir = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, "CONF", deviceName));
        if (!dir.Exists) return;
        var serializer = new XmlSerializer(typeof(RecordSettings));
        foreach (var fi in dir.GetFiles("*.xml"))
        {
            try
            {
                using var reader = XmlReader.Create(fi.FullName);
                if (!serializer.CanDeserialize(reader)) continue;
                Settings = (RecordSettings)serializer.Deserialize(reader);
                Settings.XmlFileName = fi.FullName;
                original = (RecordSettings)Settings.Copy();
                return;
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex, BraneRa.DalnoNor.MessageStatus.Warning);
            }
        }
    }

    public RecordSettings Settings { get; }

    public bool SaveSettings()
    {
        if (Settings == null) return false;
        var lines = new List<string>();
        foreach (var prop in typeof(RecordSettings).GetProperties().Where(p => p.CanWrite && (p.PropertyType == typeof(bool) || p.PropertyType == typeof(int) || p.PropertyType == typeof(string))))
        {
            var value = prop.GetValue(Settings);
            if (Equals(value ?? "", prop.GetValue(original) ?? "") || prop.Name == nameof(RecordSettings.XmlFileName)) continue;
            lines.Add("ChangeSetting:" + prop.Name + "=" + (value is int i ? "(int)" + i : value?.ToString() ?? ""));
        }
        Settings.StoreSettings();
        return lines.Count == 0 || SyncBroadcaster.WriteDeviceCommands(DevInfo, deviceName, lines);
    }
}
