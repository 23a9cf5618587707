using static LorleVel.UnitTypeDefs;

namespace JALVORO.Controller
{
    /// <summary>
    /// Action ids of the JALVORO controllers; the ids the service shares with the other programs
    /// are the SRV_* ids of UnitTypeDefs.
    /// </summary>
    public static class ActionId
    {
        public const int LoadTerminData = SRV_TAGLADEN_DLG;
        public const int ReloadDataByTermin = SRV_TAGLADEN_OK;
        public const int StatisticMenu = SRV_MENUITEMCLICK;
        public const int CancelFullSync = SRV_CANCELSYNC;
        public const int SettingsChanged = SRV_SETTINGS_CHANGED;
        public const int AddPdfVorlage = SRV_INSTALL_PDF;
        public const int NewDatabaseExists = SRV_NOTIFYDBCHANGEREQUEST;
        public const int FullSyncRequired = 330;
        public const int ShowMessage = 331;
        public const int HistoryOpen = 332;
        public const int SettingUpdate = 333;
        public const int SettingsOpen = 334;
        public const int DeviceOpen = 335;
        public const int AktivatePdfEdit = 336;
        public const int DataPumpRun = 337;
        public const int PdfFillCancel = 338;
        public const int DeviceDelete = 339;
        public const int DatabasePartReload = 340;
        public const int PasswordChange = 341;
        /// <summary>Answer of SyncUpdater's server check (task 4): the server rows of ANWENDER.</summary>
        public const int CheckServerName = 161;
        /// <summary>Google calendar sync, sent by the sync service's Google timer.</summary>
        public const int GoogleSync = 20006;
        public const int CSDataPump = 70001;
        /// <summary>Sent by the sync service's cloud timer.</summary>
        public const int CSDataSync = 70002;
    }

    /// <summary>
    /// The dialogs ViewGeneratorServiceWn creates.
    /// </summary>
    public static class ViewIdCustDefs
    {
        public const int Settings = 1;
        public const int LoadTerminData = 2;
        public const int AddDevice = 3;
        public const int ChangeDeviceName = 4;
        public const int RemoveDevice = 5;
        public const int DeviceView = 6;
        public const int NewYear = 7;
        public const int BrowsePdfVorlagen = 8;
        public const int ListPdfVorlagen = 9;
        public const int BrowseFormularVorlagen = 10;
        /// <summary>The sync history (log of a date range).</summary>
        public const int History = 5000;
    }

    /// <summary>
    /// The programs ViewGeneratorServiceWn.StartExternal starts; the actions that start one pass
    /// their own id.
    /// </summary>
    public static class ExternalProcId
    {
        public const int PdfEdit = 1;
        public const int AktivatePdfEdit = ActionId.AktivatePdfEdit;
        public const int DataPumpRun = ActionId.DataPumpRun;
    }

    /// <summary>
    /// The names the dialogs use for the same actions.
    /// </summary>
    public static class JALVOROAction
    {
        public const int SyncDevice = ActionId.FullSyncRequired;
        public const int ShowMessageBox = ActionId.ShowMessage;
    }
}
