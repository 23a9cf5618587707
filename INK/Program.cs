using System;
using System.Windows.Forms;
using BraneRa;
using JALVORO.Config;

namespace INK
{
    static class Program
    {
        /// <summary>
        /// Start of the collection transfer (INK), built like the invoice transfer eibTransfer.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
#if NET6_0_OR_GREATER
            Application.SetDefaultFont(new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
#endif
            ErrorLogger.StartCrashReporter("InkTransfer");

            PlattformAdapterBeldadex pa = SingletonProvider<PlattformAdapterBeldadex>.Instance;
            ErrorLogger.SetUserId(pa.Configuration.UserId);

            INK.View.ViewGeneratorINK viewGenerator = new INK.View.ViewGeneratorINK();
            INK.Controller.ControllerInk controller = new INK.Controller.ControllerInk(pa, viewGenerator);
            controller.RunApplication();

            SingletonProvider<ErrorList>.Instance.SaveToFile();
        }
    }
}
