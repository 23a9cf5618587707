using BraneRa;
using PDF.Controller;
using PDF.View;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using LorleVel;
using JALVORO.Config;
using Font = System.Drawing.Font;

namespace PDFManager
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both handlers are registered before any form or singleton is created, so failures
            // during startup are also logged and reported.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
            Application.ThreadException += ApplicationThreadException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if NET6_0_OR_GREATER
            Application.SetDefaultFont(new Font("Microsoft Sans Serif", 8.25f));
#endif

            // The crash reporter starts before the adapter singleton is first used, so a failure
            // in its construction is already covered.
            ErrorLogger.StartCrashReporter("PdfManager");
            PlattformAdapterWinchim adapter = SingletonProvider<PlattformAdapterWinchim>.Instance;
            ErrorLogger.SetUserId(adapter.Configuration.UserId);
            ViewGeneratorPdfManager viewGenerator = new ViewGeneratorPdfManager();
            ControllerPdfManager controller = new ControllerPdfManager(adapter, viewGenerator);

            controller.RunApplication();

            // Reached only after RunApplication returns normally; crash paths save the log in
            // their handlers instead.
            SingletonProvider<ErrorList>.Instance.SaveToFile();
        }

        /// <summary>
        /// Handles thread exceptions.
        /// </summary>
        public static void ApplicationThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                Exception ex = e.Exception;
                ErrorList logger = SingletonProvider<ErrorList>.Instance;
                logger.Add(ex);
                logger.SaveToFile();
                MessageBox.Show("Es ist ein Fehler aufgetreten und das Programm muss beendet werden.", "Kritischer Fehler");
            }
            finally
            {
                // Exit runs in finally so the application still closes when logging or the message
                // box throws.
                Application.Exit();
            }
        }

        /// <summary>
        /// Handles exceptions that do not occur in the main application thread.
        /// </summary>
        private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject is typed as object; the cast assumes an Exception and would
                // itself throw for any other thrown object, leaving only the finally block to run.
                Exception ex = (Exception)e.ExceptionObject;
                ErrorList logger = SingletonProvider<ErrorList>.Instance;
                logger.Add(ex);
                logger.SaveToFile();
                MessageBox.Show("Es ist ein Fehler aufgetreten und das Programm muss beendet werden.", "Kritischer Fehler");
            }
            finally
            {
                Application.Exit();
            }
        }
    }
}
