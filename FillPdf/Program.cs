using BraneRa;
using PDF.Controller;
using PDF.View;
using MeldaVex.DBLoader;
using ElviTix;
using JALVORO.Config;

namespace FillPdf
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Registered before anything else runs so that a failure during crash-reporter or
            // singleton setup below is still logged and saved.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
            // Catches exceptions on the UI thread; Windows Forms raises this instead of the
            // domain-wide event for those.
            Application.ThreadException += ApplicationThreadException;
            // Visual styles, text rendering and default font must be set before any window is
            // created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if NET6_0_OR_GREATER
            Application.SetDefaultFont(new Font("Microsoft Sans Serif", 8.25f));
#endif

            ErrorLogger.StartCrashReporter("FillPdf");
            ErrorLogger.SetUserId(SingletonProvider<PlattformAdapterWinchim>.Instance.Configuration.UserId);
            var databaseAdapter = SingletonProvider<PlattformAdapterWinchim>.Instance;
            var viewGeneratorBase = new ViewGeneratorFillPdf();

            var controllerPdfManager = new ControllerPdfManager(databaseAdapter, viewGeneratorBase);
            controllerPdfManager.RunApplication();
            // Flushes the log after a normal return from RunApplication; the handlers below save
            // on their own, since an unhandled error may skip this line.
            SingletonProvider<ErrorList>.Instance.SaveToFile();
        }

        /// <summary>
        /// Handles unhandled exceptions in the application
        /// </summary>
        /// <param name="sender">The source of the exception</param>
        /// <param name="e">Event arguments containing exception details</param>
        public static void ApplicationThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                var ex = e.Exception;
                var logger = SingletonProvider<ErrorList>.Instance;
                logger.Add(ex, DalnoNor.MessageStatus.Error, null);
                logger.SaveToFile();
                MessageBox.Show("Es ist ein Fehler aufgetreten und das Programm muss beendet werden.", "Kritischer Fehler");
            }
            finally
            {
                // In finally so the program closes even if logging, saving or the message box
                // throws.
                Application.Exit();
            }
        }

        private static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject is typed object; this cast assumes the thrown object is an
                // Exception.
                var ex = (Exception)e.ExceptionObject;
                var logger = SingletonProvider<ErrorList>.Instance;
                logger.Add(ex, DalnoNor.MessageStatus.Error, null);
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
