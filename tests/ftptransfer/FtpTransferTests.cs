/*
 * Runs the transfer module's export against a seeded database and the local FTP and SFTP servers.
 * KehrtermineDb seeds the data once for the class. Each test gets a new instance that remembers
 * the current ftp.xml and restores it in Dispose. NewController can write a test account into
 * ftp.xml before it builds the controller, and it records every status step the controller raises.
 * The tests check the tables ReadTables builds, the order of the status steps, the zip that
 * reaches the server and what an unreachable server leaves in the status and the crash log.
 */
using System.Data;
using System.Xml.Serialization;
using BraneRa;
using FTPTransfer.Controller;
using FTPTransfer.Engine;
using FTPTransfer.View;
using JALVORO.Config;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.FtpService;
using MeldaVex.GZip;
using Xunit;

namespace Tests;

/// <summary>
/// Loads KehrtermineData.sql into the database of `./start.sh --services` and removes it afterwards.
/// </summary>
public class KehrtermineDb : IDisposable
{
	public KehrtermineDb()
	{
		// The clean script runs before the data script so that rows left by an aborted run do not
		// collide with the inserted ones.
		Checkout.LoadSql("KehrtermineClean.sql");
		Checkout.LoadSql("KehrtermineData.sql");
	}

	public void Dispose() => Checkout.LoadSql("KehrtermineClean.sql");
}

public class FtpTransferTests : IClassFixture<KehrtermineDb>, IClassFixture<FtpServers>, IDisposable
{
	// The engine reads ftp.xml from the IniPath that start.sh lays down; the tests put theirs there and restore the old one.
	private static readonly string Home = Environment.GetEnvironmentVariable("WINCHIM_HOME") ?? "/var/lib/winchim";
	private static readonly string FtpXml = Path.Combine(Home, "ftp.xml");
	/// <summary>
	/// Read when the instance is built, and xUnit builds one for each test, so each test restores
	/// exactly what it found; null means Dispose deletes the file the test wrote.
	/// </summary>
	private readonly string? oldFtpXml = File.Exists(FtpXml) ? File.ReadAllText(FtpXml) : null;

	public void Dispose()
	{
		if (oldFtpXml != null) File.WriteAllText(FtpXml, oldFtpXml);
		else File.Delete(FtpXml);
		// Export zips that a failed test left behind in TEMP are removed; the pattern matches
		// every file named with the KO_EXPORT prefix followed by an underscore.
		foreach (var left in Directory.GetFiles(Path.Combine(Home, "TEMP"), DataModulFtpTransfer.KO_EXPORT + "_*.zip"))
			File.Delete(left);
	}

	private static ControllerFtpTransfer NewController(FtpParams? account, List<StatusChangedEventArgs> status)
	{
		// With a null account the ftp.xml already in place is left as it is; otherwise it is
		// overwritten with the serialized account before the controller is constructed.
		if (account != null)
			using (var w = new StreamWriter(FtpXml))
				new XmlSerializer(typeof(FtpParams)).Serialize(w, account);
		var ctrl = new ControllerFtpTransfer(new PlattformAdapterBeldadex(), new ViewGeneratorFtpTransfer());
		// Each notification's parameter is cast to StatusChangedEventArgs and appended, so the
		// list keeps the steps in the order they were raised.
		ctrl.OnNotifyChange += (_, e) => status.Add((StatusChangedEventArgs)e.Parameter!);
		return ctrl;
	}

	/// <summary>
	/// Returns one column's values as strings, keeps those that start with prefix and sorts them;
	/// e.g. OBJEKT values FT02, XY1 and FT01 with prefix FT give FT01, FT02, and an empty prefix
	/// keeps every row.
	/// </summary>
	private static IEnumerable<string> Column(DataSet data, string table, string column, string prefix) =>
		data.Tables[table].Rows.Cast<DataRow>().Select(r => r[column].ToString()).Where(v => v.StartsWith(prefix)).OrderBy(v => v);

	// From 3.6.0 on only appointments of a type with Versand 'J' and a sweep assigned; FT03's is past.
	[Theory]
	[InlineData(30700, "FT01 FT02", "8201 8202")]
	[InlineData(30500, "FT01 FT02 FT04", "8201 8202 8204")]
	public void ExportTakesTheResidentsAndAppointmentsDueThisYear(int dbVersion, string objekte, string termine)
	{
		var ctrl = NewController(null, new List<StatusChangedEventArgs>());
		// ReadTables is called on the view model directly, with nothing uploaded, for the current
		// year; only the database version differs between the two cases.
		var data = ((DataModulFtpTransfer)ctrl.GetViewModel(0)).ReadTables(new DbInfo(dbVersion, false, 9), DateTime.Today.Year);

		Assert.Equal(objekte, string.Join(" ", Column(data, "FTPOBJEKTE", "OBJEKT", "FT")));
		Assert.Equal(termine, string.Join(" ", Column(data, "FTPTERMINE", "ID", "82")));
		Assert.Contains("Franz Kehrer", Column(data, "FTPMITARBEITER", "TITELNAME", ""));
		Assert.Contains("1", Column(data, "FTPFIRMA", "ID", ""));
	}

	// The window counts up with each step and closes on 10; the zip on the server opens with the Kehrtermine password.
	[Theory]
	[InlineData(false, "/tmp/ftptest/ftp")]
	[InlineData(true, "/tmp/ftptest/sftp")]
	public void ControllerExportsUploadsAndClosesTheWindow(bool ssh, string serverDir)
	{
		var status = new List<StatusChangedEventArgs>();
		var ctrl = NewController(new FtpParams { FtpServer = "127.0.0.1", Port = ssh ? null : 2121, Ssh = ssh, Username = "ftptest", Password = "ftptest" }, status);

		Assert.True(ctrl.HandleAction(ControllerFtpTransfer.ACTION_EXPORT));

		// A successful run raises steps 1 to 7 and then 10, with no 8 or 9; step 7, at index 6,
		// carries the uploaded file name as the first word of its message.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 10 }, status.Select(s => s.MessId));
		var name = status[6].Message.Split(' ')[0];
		var unzipped = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		// The zip is opened in the server's own folder for the test user, so this checks the
		// uploaded copy and not the local one.
		Assert.True(ZipService.ExtractZipFile(new FileInfo(Path.Combine(serverDir, name)), unzipped, UnitLogin.KO_KEHRTERMINE_PASSWORT));
		var data = new DataSet();
		data.ReadXml(Directory.GetFiles(unzipped).Single());
		Assert.Equal("FT01 FT02", string.Join(" ", Column(data, "FTPOBJEKTE", "OBJEKT", "FT")));
		// No file with the zip's base name may stay in TEMP after the upload; the server copy is
		// deleted next so the other case starts clean.
		Assert.Empty(Directory.GetFiles(Path.Combine(Home, "TEMP"), Path.GetFileNameWithoutExtension(name) + ".*"));
		File.Delete(Path.Combine(serverDir, name));
	}

	// Server down: a red error line (MessId <= 0), the window stays open, the error is in the crash log.
	[Fact]
	public void UnreachableServerReportsTheErrorAndKeepsTheWindowOpen()
	{
		var logDir = Path.Combine(Path.GetTempPath(), "crashlog-" + Guid.NewGuid().ToString("N"));
		// A fresh log folder for each run lets the last assertion expect exactly one Log_*.txt
		// file.
		ErrorLogger.SetLogDirectory(logDir);
		var status = new List<StatusChangedEventArgs>();
		// Nothing listens on port 1 of the loopback address, so the connection fails before
		// anything is sent.
		var ctrl = NewController(new FtpParams { FtpServer = "127.0.0.1", Port = 1, Username = "ftptest", Password = "ftptest" }, status);

		Assert.False(ctrl.HandleAction(ControllerFtpTransfer.ACTION_EXPORT));

		Assert.True(status.Last().MessId <= 0);
		Assert.DoesNotContain(status, s => s.MessId == 10);
		Assert.Contains("Keine Verbindung zum FTP-Server 127.0.0.1", status.Last().Message);
		// The text of the last status line must appear in the log file.
		Assert.Contains(status.Last().Message, File.ReadAllText(Directory.GetFiles(logDir, "Log_*.txt").Single()));
	}
}
