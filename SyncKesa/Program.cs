/*
 * Starts the Kesa sync Windows Forms program. It registers both crash handlers before any setup,
 * then sets up rendering and crash reporting and takes the platform adapter singleton. The
 * controller is built from that adapter and a view generator, and its main loop runs after an
 * update check has been started. The shared ErrorList singleton holds logged errors; it is saved
 * after a normal return, and each handler saves it itself before exiting.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using KESA.Controller;
using KESA.View;

namespace SyncKesa
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            AppDomain.CurrentDomain.UnhandledException +=
                CurrentDomainUnhandledException;
            Application.ThreadException += ApplicationThreadException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Crash reporting starts before the adapter singleton is first read, and reports carry
            // the user id from that adapter's configuration.
            BraneRa.ErrorLogger.StartCrashReporter("KesaSync");
            var adapter = BraneRa.SingletonProvider<JALVORO.Config.PlattformAdapterBeldadex>.Instance;
            BraneRa.ErrorLogger.SetUserId(adapter.Configuration.UserId);
            var view = new ViewGeneratorKesa();
            var controller = new ControllerKesa(adapter, view);

            // Non-blocking: the check runs on a background task while the main loop starts.
            AutoUpdaterDotNET.AutoUpdater.Start("https://updates.example/files/LiveUpdate/UpdateInfo_SyncKesa.xml");

            controller.RunApplication();
            // Reached only when RunApplication returns normally; crash paths save in their
            // handlers instead.
            BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.SaveToFile();
        }

        public static void ApplicationThreadException(object sender,
            ThreadExceptionEventArgs e)
        {
            try
            {
                Exception ex = e.Exception;
                var logger = BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance;

                logger.Add(ex, BraneRa.DalnoNor.MessageStatus.Error);
                logger.SaveToFile();
                MessageBox.Show(
                    "Es ist ein Fehler aufgetreten und das Programm muss beendet werden.",
                    "Kritischer Fehler");
            }
            finally
            {
                // In finally so the program still closes if logging or the message box throws.
                Application.Exit();
            }
        }

        private static void CurrentDomainUnhandledException(object sender,
           UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject is typed object; this cast throws for any other thrown object,
                // leaving only the finally block to run.
                Exception ex = (Exception)e.ExceptionObject;
                var logger = BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance;

                logger.Add(ex, BraneRa.DalnoNor.MessageStatus.Error);
                logger.SaveToFile();
                MessageBox.Show(
                    "Es ist ein Fehler aufgetreten und das Programm muss beendet werden.",
                    "Kritischer Fehler");
            }
            finally
            {
                Application.Exit();
            }
        }
    }
}
