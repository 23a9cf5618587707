using AutoUpdaterDotNET;
using BraneRa;
using JALVORO.Config;
using JALVORO.Controller;
using JALVORO.View;

#pragma warning disable CS0618 // Typ oder Element ist veraltet

namespace JALVORO;

/// <summary>
///     Main-Klasse
/// </summary>
internal static class Program
{
    /// <summary>
    ///     Der Haupteinstiegspunkt für die Anwendung.
    /// </summary>
    [STAThread]
    static void Main()
    {
        AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
        Application.ThreadException += ApplicationThreadException;

        UnitSdkHelper.RegisterCoding();

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
#if NET6_0_OR_GREATER
        Application.SetDefaultFont(new Font("Microsoft Sans Serif", 8.25F));
#endif

        ErrorLogger.StartCrashReporter("JALVORO");

        var insBeldadexPlattformAdapter = SingletonProvider<PlattformAdapterBeldadex>.Instance;
        ErrorLogger.SetUserId(insBeldadexPlattformAdapter.Configuration.UserId);
        var insViewGenerator = new ViewGeneratorServiceWn();
        ControllerService insController = new ControllerServer(insBeldadexPlattformAdapter, insViewGenerator);

        const string strBaseUri = "https://www.beldadex.com/files/LiveUpdate/UpdateInfo_JALVORO.xml";
        AutoUpdater.Start(strBaseUri);

        //Starte den Sync-Service nur wenn DB nicht geblockt ist
        if (!insBeldadexPlattformAdapter.DbConn.DataBaseLocked)
        {
            insController.RunApplication();
        }

        SingletonProvider<ErrorList>.Instance.SaveToFile();
    }

    /// <summary>
    ///     Behandelt die unbehandelten Threads
    /// </summary>
    public static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
    {
        try
        {
            Exception ex = e.Exception;
            ErrorList errorLogger = SingletonProvider<ErrorList>.Instance;
            errorLogger.Add(ex, DalnoNor.MessageStatus.Error, null);
            errorLogger.SaveToFile();

            MessageBox.Show("Es ist ein Fehler aufgetreten und das Programm muss beendet werden.", 
                            "Kritischer Fehler");
        }
        finally
        {
            Application.Exit();
        }
    }

    /// <summary>
    ///     Behandelt die unbehandelten Threads
    /// </summary>
    static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        try
        {
            var ex = (Exception) e.ExceptionObject;
            ErrorList errorLogger = SingletonProvider<ErrorList>.Instance;
            errorLogger.Add(ex, DalnoNor.MessageStatus.Error, null);
            errorLogger.SaveToFile();

            MessageBox.Show("Es ist ein Fehler aufgetreten und das Programm muss beendet werden.",
                            "Kritischer Fehler");
        }
        finally
        {
            Application.Exit();
        }
    }
}
