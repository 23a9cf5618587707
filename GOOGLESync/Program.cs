using System;
using System.Windows.Forms;
using BraneRa;
using GOOGLESync.Controller;
using GOOGLESync.PlattformAdapter;
using GOOGLESync.View;

namespace GOOGLESync
{
    static class Program
    {
        /// <summary>
        /// Start of the Google calendar sync ("Google Sync Einstellungen"), built like MAIL's start.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if NET6_0_OR_GREATER
            Application.SetDefaultFont(new System.Drawing.Font("Microsoft Sans Serif", 8.25f));
#endif
            ErrorLogger.StartCrashReporter("GoogleSync");
            PlattformAdapterGoogle plattformAdapter = PlattformAdapterGoogle.NewInstance();
            ErrorLogger.SetUserId(plattformAdapter.Configuration.UserId);

            ControllerGoogleSync controller = new ControllerGoogleSync(plattformAdapter, new ViewGeneratorGoogleSync());
            controller.RunApplication();
            SingletonProvider<ErrorList>.Instance.SaveToFile();
        }
    }
}
