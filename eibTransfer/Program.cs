using System;
using System.Windows.Forms;
using BraneRa;
using JALVORO.Config;

namespace eibTransfer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if NET6_0_OR_GREATER
            Application.SetDefaultFont(new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
#endif

            ErrorLogger.StartCrashReporter("EibRechnung");

            PlattformAdapterBeldadex pa = SingletonProvider<PlattformAdapterBeldadex>.Instance;

            ErrorLogger.SetUserId(pa.Configuration.UserId);
            
            
            EIB.View.ViewGeneratorEib viewGenerator = new EIB.View.ViewGeneratorEib();
            EIB.Controller.ControllerEib controller = new EIB.Controller.ControllerEib(pa, viewGenerator);

            AutoUpdaterDotNET.AutoUpdater.Start("https://updates.example/files/LiveUpdate/UpdateInfo_EIB.xml");
            
            controller.RunApplication();

            SingletonProvider<ErrorList>.Instance.SaveToFile();
        }
    }
}
