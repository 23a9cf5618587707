using AutoUpdaterDotNET;
using MAIL.View;

using MAILController;

using MAILPlattformAdapter;
using BraneRa;
using System;
using System.Threading;
using System.Windows.Forms;

namespace MAIL
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Register both handlers before any setup step, so failures during startup are logged
            // too. This one covers exceptions outside the UI thread; ThreadException covers the UI
            // thread.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
            Application.ThreadException += ApplicationThreadException;
            // These three calls must come before the first window is created;
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if NET6_0_OR_GREATER
            Application.SetDefaultFont(new System.Drawing.Font("Microsoft Sans Serif", 8.25f));
#endif
            ErrorLogger.StartCrashReporter("MailSender");
            // Controller-Initialisierung
            PlattformAdapterMail plattformAdapterMail = PlattformAdapterMail.NewInstance();
            // The user id is taken from the platform configuration so that crash reports can be
            // tied to the user.
            ErrorLogger.SetUserId(plattformAdapterMail.Configuration.UserId);
            ViewGeneratorMail viewGeneratorMail = new ViewGeneratorMail();

            using (ControllerMailSender controllerMailSender = new ControllerMailSender(plattformAdapterMail, viewGeneratorMail))
            {
                AutoUpdater.Start("https://updates.example/files/LiveUpdate/UpdateInfo_MAILSender.xml");
                // Hauptschleife starten
                controllerMailSender.RunApplication();
                // This runs only when the main loop returns normally, and before the controller is
                // disposed.
                SingletonProvider<ErrorList>.Instance.SaveToFile();
            }
        }
        public static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                Exception ex = e.Exception;
                ErrorList logger = SingletonProvider<ErrorList>.Instance;
                logger.Add(ex, DalnoNor.MessageStatus.Critical);
                logger.SaveToFile();
                MessageBox.Show(
                    "Es ist ein Fehler aufgetreten und das Programm muss beendet werden.",
                    "Kritischer Fehler");
            }
            finally
            {
                // Application.Exit sits in finally so the program closes even if logging or the
                // message box throws.
                Application.Exit();
            }
        }

        private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception ex = (Exception)e.ExceptionObject;
                ErrorList logger = SingletonProvider<ErrorList>.Instance;
                logger.Add(ex, DalnoNor.MessageStatus.Critical);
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
