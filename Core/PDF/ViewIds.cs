namespace PDF
{
    /// <summary>
    /// Action id with which a window of the PDF programs asks the controller to open one of its
    /// own windows; the parameter is a <see cref="MiscViewId"/>.
    /// </summary>
    public static class ViewId
    {
        public const int Misc = 10000;

        /// <summary>
        /// The logo importer window (FormPdfLogoImporter), opened for the template chosen in the
        /// template list.
        /// </summary>
        public const int LogoImporter = 10023;
    }

    /// <summary>
    /// FormBuilder and PdfFormCreation go with <see cref="ViewId.Misc"/>; RefreshLists and SaveFailed
    /// are notifications the controller raises (SaveFailed is the -1 that FormFormularStructure
    /// waits for as well).
    /// </summary>
    public static class MiscViewId
    {
        public const int FormBuilder = 1;
        public const int PdfFormCreation = 2;
        public const int RefreshLists = 10002;
        public const int SaveFailed = -1;
    }

    /// <summary>
    /// View-model ids asked for by name: the PdfFrmModel is the one the template manager uses (10011).
    /// </summary>
    public static class ViewModelTypEnum
    {
        public const int PdfFrmModel = 10011;
    }

    /// <summary>
    /// Actions of the PDF programs that the controller runs for the action
    /// ControllerBase.EControllerActions.WinzwangOnlineView.
    /// </summary>
    public static class PdfView
    {
        public enum EViewActions
        {
            FireInspection = 1,
            ShowLogo = 2
        }
    }

    /// <summary>
    /// Action that writes its parameter text into the log.
    /// </summary>
    public static class CommandEvents
    {
        public const int WriteAsLog = 1108;
    }

    /// <summary>
    /// Notifications of the data modules: DataSourceChanged (a template or its configs were
    /// loaded anew) is the 10005 on which the structure models refresh their windows.
    /// </summary>
    public enum MsgId
    {
        DataSourceChanged = 10005
    }
}
