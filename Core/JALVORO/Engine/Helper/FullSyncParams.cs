using LorleVel;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.Helper;

/// <summary>
/// A device job from the dialogs (add, rename, delete devices, send templates): the devices it is
/// for and, once done, its result and the message for the user.
/// </summary>
[Serializable]
public class FullSyncParams
{
    public enum Syncart { InsertDevice, NewDevice, UpdateDevice, UpdateDevName, UpdateVorlage, DeleteDevice }

    public Syncart SyncArt { get; set; }

    public bool UseFtp { get; set; }

    public RecordAnwender[] SelectedClients { get; set; } = [];

    /// <summary>Connection key of an Android device, or "WINDOWS" / "WINRECH".</summary>
    public string DeviceKey { get; set; }

    /// <summary>The new name when a device is renamed.</summary>
    public string NewDeviceName { get; set; }

    /// <summary>Template files to send (UpdateVorlage); empty means all templates.</summary>
    public string[] Files { get; set; } = [];

    public bool Ok { get; set; }

    public string Message { get; set; }

    public UnitTypeDefs.MessageTyp MessageTyp { get; set; } = UnitTypeDefs.MessageTyp.Information;

    public override string ToString() => SyncArt + ": " + string.Join(", ", SelectedClients.Select(p => p?.Name));
}
