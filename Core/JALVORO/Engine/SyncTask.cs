namespace JALVORO.Engine;

/// <summary>
/// One job of the sync cycle: the task id the handlers recognise and its parameter.
/// </summary>
[Serializable]
public class SyncTask
{
    /// <summary>Tasks the controller queues on request.</summary>
    public enum Syncart
    {
        PartReloadDb = 30,
        ShowTerminData = 31,
        PasswordSent = 32,
        NewDbReload = 33,
        SendPdfDelete = 34,
        RewriteNichtGesendet = 35
    }

    /// <summary>Device and data tasks of the server; AddDevices is task 60 of SyncDbCreator.</summary>
    public enum TaskOptions
    {
        AddDevices = 60,
        SendDeviceCommand = 62,
        FillAufgabenArbeitStatus = 64,
        ReloadObjektErledigung = 65,
        VorjahresTermine = 66
    }

    public SyncTask(int taskId, object taskParams = null)
    {
        TaskId = taskId;
        TaskParams = taskParams;
    }

    public SyncTask(Syncart syncart, object taskParams = null) : this((int)syncart, taskParams) { }

    public SyncTask(TaskOptions option, object taskParams = null) : this((int)option, taskParams) { }

    public int TaskId { get; }

    public object TaskParams { get; }

    public override string ToString() => "Task " + TaskId;
}

/// <summary>
/// A value the apply step reports (Id: change id to notify, Value: table id or object).
/// </summary>
public class RefValue
{
    public int Id { get; set; }
    public object Value { get; set; }
}
