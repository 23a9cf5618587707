/*
 * Drives the data pump's modules against the Firebird test database and a local PostgreSQL cloud
 * database. It covers the device SQLite file built from a template, the cloud sync's first upload
 * and its later two-way exchange, and a sync whose cloud can't be reached. It also covers the TCP
 * message server. PumpController maps the module names used here to their classes, so tests fetch
 * modules through its data provider. CloudDb is shared by every test of the "DataPump" collection
 * and clears the test rows before loading them and after the last test. Tests that change rows,
 * files or settings put them back in finally blocks, because later tests read the same database
 * and application folder.
 */
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CSEngine;
using JALVORO.Config;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;
using Npgsql;
using Unclassified.Net;
using WNDataPump;
using Xunit;

namespace Tests;

/// <summary>
/// The data pump's modules as JALVORO's data provider hands them out (JalvoroDataProviderPc: "CloudSync", "CSFullCopy").
/// Needs `./start.sh --services` (Firebird, tests/data/testdata.sql) and `.ci/postgres.sh` (cloud database, CloudSettings.xml).
/// </summary>
public class PumpController : DbController
{
	public PumpController() : base(new PlattformAdapterWinchim(), null) { }

	/// <summary>
	/// Supplies the provider behind DataProvider, so module names given to GetDataModul resolve
	/// through CreateDataModul below.
	/// </summary>
	protected override IDataModulProvider CreateDataProvider(ControllerBase controllerBase) => new Provider(this);

	private class Provider(DbController ctrl) : DataModulProviderBase(ctrl)
	{
		/// <summary>
		/// Any other module name gets null.
		/// </summary>
		public override IDataModul CreateDataModul(string moduleName) => moduleName switch
		{
			"StatusEventHandler" => new StatusEventHandler(Controller),
			"CloudSync" => new DataModulCloudSync(Controller),
			"CSFullCopy" => new DataPumpCloud(Controller),
			_ => null
		};
	}

	/// <summary>
	/// Runs on the controller's own Firebird connection, so tests compare against the same data the
	/// pump reads.
	/// </summary>
	public object Scalar(string sql) => DbConnection.ExecuteScalar(sql);
}

/// <summary>The cloud rows of DataPumpData.sql in Firebird, removed afterwards with the firm's rows in the cloud.</summary>
public class CloudDb : IDisposable
{
	/// <summary>
	/// The firm's serial key, which the cloud cleanup in Dispose uses to find the firm's company
	/// row.
	/// </summary>
	public const string Serial = "DP-TEST-0001";
	public const string Cloud = "Host=127.0.0.1;Port=5432;Username=winchimcloud;Password=winchimcloud;Database=winchimcloud";

	public CloudDb()
	{
		// Cleans up first, so rows left by a run that never reached Dispose are removed before
		// DataPumpData.sql loads them again.
		Dispose();
		Checkout.LoadSql("DataPumpData.sql");
	}

	public void Dispose()
	{
		Checkout.LoadSql("DataPumpClean.sql");
		// The block looks up the firm by serial key. Only when a row exists does it call
		// delete_company and delete the company row, so a cleanup with no firm in the cloud does
		// nothing.
		Pg($"DO $$DECLARE c int; BEGIN SELECT id INTO c FROM company WHERE serialkey='{Serial}'; IF c IS NOT NULL THEN CALL delete_company(c); DELETE FROM company WHERE id=c; END IF; END$$");
	}

	public static object Pg(string sql)
	{
		// A new connection per statement, disposed on return; the command returns the first column
		// of the first row.
		using var conn = new NpgsqlConnection(Cloud);
		conn.Open();
		return new NpgsqlCommand(sql, conn).ExecuteScalar();
	}

}

/// <summary>
/// xUnit creates one CloudDb for all tests of this collection and disposes it after the last of
/// them.
/// </summary>
[CollectionDefinition("DataPump")]
public class DataPumpCollection : ICollectionFixture<CloudDb>
{
}

[Collection("DataPump")]
public class DataPumpTests
{
	/// <summary>
	/// xUnit makes a new instance of the class for each test, so each test has its own controller.
	/// </summary>
	private readonly PumpController ctrl = new();

	private DataModulCloudSync CloudSync => (DataModulCloudSync)ctrl.DataProvider.GetDataModul("CloudSync");

	/// <summary>A device database, opened with the provider the pump uses (Mono's, in the GAC).</summary>
	private static IDbConnection Sqlite(string file) => (IDbConnection)Activator.CreateInstance(Type.GetType(
		"Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true), "Data Source=" + file);

	/// <summary>
	/// The table name is concatenated into the SQL, so only the fixed names used below are passed.
	/// </summary>
	private long Count(string table) => Convert.ToInt64(ctrl.Scalar("SELECT COUNT(*) FROM " + table));

	/// <summary>
	/// The connection must already be open; the result is the first column of the first row, or
	/// null for statements such as CREATE TABLE.
	/// </summary>
	private static object Scalar(IDbConnection db, string sql)
	{
		using var cmd = db.CreateCommand();
		cmd.CommandText = sql;
		return cmd.ExecuteScalar();
	}

	[Fact]
	public void PumpCopiesTheServersTablesIntoTheDevicesDatabase()
	{
		// The pump reads its template PChim.db from the application folder; copying it from the
		// checkout, overwriting, gives each run the same starting file.
		File.Copy(Path.Combine(Checkout.Root, "Core/WNDataPump/PChim.db"), Path.Combine(MHWinExtensions.GetApplicationPath(), "PChim.db"), true);
		// The current year runs from April: in January to March of year Y, jahr is Y-1; from April
		// on it is Y.
		var jahr = DateTime.Today.Month < 4 ? DateTime.Today.Year - 1 : DateTime.Today.Year;
		// Keeps the existing OBJEKT_JAHR ids as a comma list so the finally block removes only the
		// pump's rows; an empty table yields "0", which keeps NOT IN (0) valid SQL.
		var before = ctrl.Scalar("SELECT LIST(ID) FROM OBJEKT_JAHR")?.ToString() ?? "0";
		var pump = new DataPumpPChim(ctrl);
		try
		{
			Assert.True(pump.ExecuteDataPump());
			using var db = Sqlite(pump.DbFileName);
			db.Open();
			// SQLite's COUNT comes back as a long, which Assert.Equal matches with the long from
			// Count.
			Assert.Equal(Count("KUNDE"), Scalar(db, "SELECT COUNT(*) FROM KUNDE"));
			Assert.Equal(Count("KEHRBUCH"), Scalar(db, "SELECT COUNT(*) FROM KEHRBUCH"));
			// A NUMERIC column must come back as the number 9.5, the case
			// SqliteSchemeKeepsNumericColumnsNumeric checks on the scheme.
			Assert.Equal(9.5, Convert.ToDouble(Scalar(db, "SELECT FANGHOEHE FROM RAUCHFANG WHERE OBJEKT='1001'")));
			// PREPARE_MOBILECHIM gave every object its rows for the year and the next one.
			Assert.Equal(Count("OBJEKT"), Scalar(db, $"SELECT COUNT(*) FROM OBJEKT_JAHR WHERE JAHR={jahr + 1}"));
			// sqlite_master lists the file's tables: no table named DumpSQL may be left in the
			// device database.
			Assert.Equal(0L, Scalar(db, "SELECT COUNT(*) FROM sqlite_master WHERE name='DumpSQL'"));
		}
		finally
		{
			// Removes OBJEKT_JAHR rows of jahr and later that weren't there before, even when an
			// assertion failed.
			ctrl.DbConnection.QuickExecuteCommand(new SqlCommand($"DELETE FROM OBJEKT_JAHR WHERE JAHR >= {jahr} AND ID NOT IN ({before})"));
		}
	}

	[Fact]
	public void PumpWithoutItsTemplateReportsFailure()
	{
		// The template path the first test copies in; without it the pump must return false rather
		// than throw.
		var template = Path.Combine(MHWinExtensions.GetApplicationPath(), "PChim.db");
		File.Delete(template);
		try
		{
			Assert.False(new DataPumpPChim(ctrl).ExecuteDataPump());
		}
		finally { File.Copy(Path.Combine(Checkout.Root, "Core/WNDataPump/PChim.db"), template, true); }
	}

	/// <summary>The pump's scheme of a device database: a NUMERIC(p,s) column is a number, a VARCHAR(n) one text.</summary>
	[Fact]
	public void SqliteSchemeKeepsNumericColumnsNumeric()
	{
		// GetTempFileName creates an empty file, which SQLite opens as an empty database.
		var file = Path.GetTempFileName();
		try
		{
			using var db = Sqlite(file);
			db.Open();
			Scalar(db, "CREATE TABLE PREIS (BETRAG NUMERIC(10,2), NAME VARCHAR(20))");
			// The scheme is read from the table just created, so only the declared types decide
			// the DbType.
			var table = new DbSchemeSqLite(db).GetSchemeTable("PREIS");
			Assert.Equal(DbType.Double, table.Fields.GetItemByName("BETRAG").DataTyp);
			Assert.Equal(DbType.String, table.Fields.GetItemByName("NAME").DataTyp);
		}
		finally { File.Delete(file); }
	}

	[Fact]
	public async Task CloudSyncUploadsTheTablesThenExchangesTheChanges()
	{
		// First run: the firm is created in the cloud and every table is copied up.
		await CloudSync.ExecuteDataSync();
		var company = CloudDb.Pg($"SELECT id FROM company WHERE serialkey='{CloudDb.Serial}'");
		// Cloud tables keep every firm's rows apart by companyid, so counts are filtered by the
		// new firm's id.
		Assert.Equal(Count("KUNDE"), CloudDb.Pg($"SELECT COUNT(*) FROM kunde WHERE companyid={company}"));
		// PostgreSQL numeric arrives as decimal, hence 9.5m.
		Assert.Equal(9.5m, CloudDb.Pg($"SELECT fanghoehe FROM rauchfang WHERE companyid={company} AND objekt='1001'"));
		Assert.Equal("J", ctrl.Scalar("SELECT SUCCESS FROM LOG_CLOUD WHERE ID=3"));

		// Next run: a logged local change goes up, a change made in the cloud comes down.
		ctrl.DbConnection.QuickExecuteCommand(new SqlCommand("UPDATE KUNDE SET SALDO=42 WHERE NUMMER='K1002'"));
		// The UPDATE above writes no log entry itself. This LOG_ACTIVITIES row is what the sync
		// works from, and its CLOUDSYNC becomes "J" once sent, as asserted below.
		ctrl.DbConnection.QuickExecuteCommand(new SqlCommand("INSERT INTO LOG_ACTIVITIES (ID, TABID, ACTIVITY_MODE, LOGID) VALUES (811001, 812, 2, 1052)"));
		// Changed directly in the cloud; the next sync must bring it down to Firebird.
		CloudDb.Pg($"UPDATE kunde SET zahlungsart='B' WHERE companyid={company} AND nummer='K1001'");
		await CloudSync.ExecuteDataSync();
		Assert.Equal(42m, CloudDb.Pg($"SELECT saldo FROM kunde WHERE companyid={company} AND nummer='K1002'"));
		Assert.Equal("J", ctrl.Scalar("SELECT CLOUDSYNC FROM LOG_ACTIVITIES WHERE ID=811001"));
		Assert.Equal("B", ctrl.Scalar("SELECT ZAHLUNGSART FROM KUNDE WHERE NUMMER='K1001'"));
		// No log row of this firm in the cloud may be left with cloudsync unset after the
		// exchange.
		Assert.Equal(0L, CloudDb.Pg($"SELECT COUNT(*) FROM log_activities WHERE companyid={company} AND cloudsync IS NULL"));
		// Resets the local row for later tests; the cloud copy goes with CloudDb's cleanup.
		ctrl.DbConnection.QuickExecuteCommand(new SqlCommand("UPDATE KUNDE SET SALDO=0 WHERE NUMMER='K1002'"));
	}

	[Fact]
	public async Task UnreachableCloudIsReportedNotThrown()
	{
		// The cloud account from the device configuration; its Port, a string, decides where the
		// sync connects.
		var account = (DbAccount)((ICloudConfiguration)ctrl.DevInfo.Config).DbDestParams;
		var port = account.Port;
		var messages = new List<string>();
		((StatusEventHandler)ctrl.DataProvider.GetDataModul("StatusEventHandler")).StatusChanged += (_, e) => messages.Add(e.Message);
		// Clears the low LOG_CLOUD ids so the SUCCESS read below can't come from an earlier run.
		ctrl.DbConnection.QuickExecuteCommand(new SqlCommand("DELETE FROM LOG_CLOUD WHERE ID < 10"));
		// Port 1 on the configured host makes the connection fail.
		account.Port = "1";
		try
		{
			await CloudSync.ExecuteDataSync();
		}
		finally { account.Port = port; }
		// The failure must arrive as a status message; the await above returning without an
		// exception is the other half of the check.
		Assert.Contains(messages, p => p.StartsWith("FEHLER:  Fehler bei der Vorbereitung des Datenabgleichs"));
		Assert.Equal("N", ctrl.Scalar("SELECT SUCCESS FROM LOG_CLOUD WHERE ID=2"));
	}

	[Fact]
	public void MessageServerAnswersAClientsMessage()
	{
		// Port 0 lets the system pick a free port. The listener is stopped at once and only its
		// number is kept, so the server can bind to it.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		var port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		var server = new WcTcpServer(null, port);
		// The reply echoes MessId and upper-cases Data, which shows the server decoded the
		// client's message.
		server.OnReceivedMessage += (_, e) =>
		{
			var message = WcTcpMessage.FromArray(e.Data);
			e.Response = new WcTcpMessage { MessId = message.MessId, Message = "OK", Data = message.Data.ToUpper() };
		};
		server.StartServer();
		try
		{
			using var client = new TcpClient();
			client.Connect(IPAddress.Loopback, port);
			var stream = client.GetStream();
			var buffer = new byte[1024];
			// The server greets a new client first; this read consumes the greeting before the
			// message is sent.
			Assert.Contains("is now connected to Server.", Encoding.UTF8.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length)));
			var bytes = new WcTcpMessage { MessId = 1, Message = "MenuClick", Data = "menSyncStop" }.ToArray();
			stream.Write(bytes, 0, bytes.Length);
			// One Read is taken as the whole answer; Take trims the buffer to the bytes actually
			// read.
			var answer = WcTcpMessage.FromArray(buffer.Take(stream.Read(buffer, 0, buffer.Length)).ToArray());
			Assert.Equal("OK", answer.Message);
			Assert.Equal("MENSYNCSTOP", answer.Data);
		}
		finally { server.StopServer(); }
	}
}
