/*
 * Starts ControllerServer as the server does, with a view subclass that keeps the
 * SyncServiceStarter handed to RunApplication and answers every message with true. It then sends
 * the cloud sync action and polls LOG_CLOUD row 3 every 300 ms for up to 60 seconds. The KUNDE
 * count in Firebird must equal the cloud's kunde rows for this serial key, and the finally stops
 * the kept service.
 */
using JALVORO.Config;
using JALVORO.Controller;
using JALVORO.Engine;
using JALVORO.View;
using LorleVel;
using MeldaVex.DBConnection;
using Xunit;

namespace Tests;

/// <summary>
/// The cloud sync as JALVORO's server starts it: its cloud timer sends HandleAction(70002). Needs JALVORO's controller,
/// view and engine in Core.
/// </summary>
[Collection("DataPump")]
public class DataPumpJalvoroTests
{
	private class Views : ViewGeneratorServiceWn
	{
		public SyncServiceStarter Service;
		public override void RunApplication(object dm) => Service = (SyncServiceStarter)dm;
		public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp) => true;
	}

	[Fact]
	public void CloudTimersActionCopiesTheTablesToTheCloud()
	{
		var views = new Views();
		var ctrl = new ControllerServer(new PlattformAdapterBeldadex(), views);
		ctrl.RunApplication();
		object Scalar(string sql) => ctrl.DbConnection.ExecuteScalar(sql);
		try
		{
			// Row 3 falls under this delete, so a success left from an earlier run cannot end the
			// poll below early.
			ctrl.DbConnection.QuickExecuteCommand(new SqlCommand("DELETE FROM LOG_CLOUD WHERE ID < 10"));
			ctrl.HandleAction(ActionId.CSDataSync, null);
			for (var t = DateTime.Now.AddSeconds(60); DateTime.Now < t && !"J".Equals(Scalar("SELECT SUCCESS FROM LOG_CLOUD WHERE ID=3")); Thread.Sleep(300)) { }
			Assert.Equal("J", Scalar("SELECT SUCCESS FROM LOG_CLOUD WHERE ID=3"));
			Assert.Equal(Convert.ToInt64(Scalar("SELECT COUNT(*) FROM KUNDE")),
				CloudDb.Pg($"SELECT COUNT(*) FROM kunde k JOIN company c ON c.id = k.companyid WHERE c.serialkey = '{CloudDb.Serial}'"));
		}
		finally { views.Service.Stop(); }
	}
}
