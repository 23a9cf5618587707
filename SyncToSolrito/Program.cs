using System;
using System.Windows.Forms;

namespace SyncToSolrito
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text-rendering default must be set before any window is
            // created; Windows Forms throws if SetCompatibleTextRenderingDefault runs after that.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if NET6_0_OR_GREATER
            Application.SetDefaultFont(new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
#endif

            // Crash reporting starts before the configuration is read, so failures while loading
            // it are also reported.
            BraneRa.ErrorLogger.StartCrashReporter("SolritoSync");

            var pa = BraneRa.SingletonProvider<JALVORO.Config.PlattformAdapterBeldadex>.Instance;
            BraneRa.ErrorLogger.SetUserId(pa.Configuration.UserId);
            SOLRITO.View.ViewGeneratorSOLRITO vg = new SOLRITO.View.ViewGeneratorSOLRITO();

            SOLRITO.Controller.ControllerSOLRITO controller = new SOLRITO.Controller.ControllerSOLRITO(pa, vg);
            
            AutoUpdaterDotNET.AutoUpdater.Start("https://www.updates.example/files/LiveUpdate/UpdateInfo_SOLRITO.xml");
           
            controller.RunApplication();
            // Runs only after RunApplication returns normally; an exception escaping it skips
            // saving the log.
            BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.SaveToFile();
        }
    }
}
