/*
 * Starts the FTP transfer Windows Forms program. It hooks both crash handlers first, then sets up
 * rendering and crash reporting, tagging reports with the user id from the shared adapter
 * singleton. It builds the controller from that adapter and a view generator, starts an update
 * check and runs the controller's main loop. After a normal return the error list is saved; each
 * handler saves it on its own.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using AutoUpdaterDotNET;
using FTPTransfer.Controller;
using FTPTransfer.View;
using BraneRa;
using JALVORO.Config;

namespace FTPTransfer
{
	internal static class Program
	{
		[STAThread]
		static void Main()
		{
			// Registered before any setup step so startup failures are logged too; this covers
			// exceptions off the UI thread, ThreadException those on it.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);
			Application.ThreadException += ApplicationThreadException;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			ErrorLogger.StartCrashReporter("FtpTransfer");

			PlattformAdapterBeldadex adapter = SingletonProvider<PlattformAdapterBeldadex>.Instance;
			ErrorLogger.SetUserId(adapter.Configuration.UserId);

			ViewGeneratorFtpTransfer viewGenerator = new ViewGeneratorFtpTransfer();
			ControllerFtpTransfer ctrl = new ControllerFtpTransfer(adapter, viewGenerator);

			// Start returns at once and checks on a background task, so RunApplication is not held
			// up by it.
			AutoUpdater.Start("https://updates.example/files/LiveUpdate/UpdateInfo_FtpTransfer.xml");
			ctrl.RunApplication();

			SingletonProvider<ErrorList>.Instance.SaveToFile();
		}

		
		public static void ApplicationThreadException( object sender, ThreadExceptionEventArgs e )
		{
			try
			{
				Exception ex = e.Exception;
				ErrorList logger = SingletonProvider<ErrorList>.Instance;
				logger.Add( ex, DalnoNor.MessageStatus.ExitApplication );
				logger.SaveToFile();

				MessageBox.Show( "Es ist ein Fehler aufgetreten und das Programm muss beendet werden.", "Kritischer Fehler" );
			}
			finally
			{
				// In finally so the program closes even if logging, saving or the message box
				// throws.
				Application.Exit();
			}
		}


		private static void CurrentDomainUnhandledException( object sender, UnhandledExceptionEventArgs e )
		{
			try
			{
				Exception ex = (Exception) e.ExceptionObject;
				ErrorList logger = SingletonProvider<ErrorList>.Instance;
				logger.Add( ex, DalnoNor.MessageStatus.ExitApplication );
				logger.SaveToFile();

				MessageBox.Show( "Es ist ein Fehler aufgetreten und das Programm muss beendet werden.", "Kritischer Fehler" );
			}
			finally
			{
				Application.Exit();
			}
		}
	}
}
