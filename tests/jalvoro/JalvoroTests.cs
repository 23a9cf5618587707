/*
 * Runs the server controller and its sync engine against a seeded database and the local FTP
 * server. JalvoroDb loads and removes the seed and clears the exchange files of the JV* test
 * devices. JalvoroTestBase writes an ftp.xml whose root is JvTest and builds the controller with
 * views that keep the service and its messages instead of showing them. Service tests start the
 * real service through RunApplication and wait until each sync they start reports MessId 2001.
 * Engine tests run numbered tasks one at a time through SyncTaskExecuter and check database rows
 * and the files for the devices. Files the tests write as a device begin with 1_, and files the
 * server writes begin with 0_.
 */
using System.Xml.Serialization;
using JALVORO.BaseClasses;
using JALVORO.Config;
using JALVORO.Controller;
using JALVORO.Engine;
using JALVORO.Engine.Helper;
using JALVORO.Engine.Service;
using JALVORO.Engine.SyncHandler;
using JALVORO.Engine.SyncWorker;
using JALVORO.View;
using LorleVel;
using LorleVel.MVC;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;
using MeldaVex.PlattformExtensions;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

namespace Tests;

/// <summary>
/// JalvoroData.sql (device JVDEV, range 9; logged table 900) in the database of `./start.sh --services`, removed
/// afterwards; gbak's folder in the registry as the server has it.
/// </summary>
public class JalvoroDb : IDisposable
{
	public JalvoroDb()
	{
		// The setup, clean and data scripts run in this order, so the data always goes into
		// freshly cleaned tables.
		foreach (var file in new[] { "JalvoroSetup.sql", "JalvoroClean.sql", "JalvoroData.sql" }) Checkout.LoadSql(file);
		// Writes the registry value that NewDeviceDatabaseIsCreatedWithGbak depends on for the
		// server's database tool folder.
		MHWinExtensions.WriteRegistryKey(Registry.LocalMachine, @"Software\Winchim", "FirebirdDir", "/usr/bin");
		// Also runs before the tests, so exchange files left by an earlier run cannot satisfy a
		// later assertion.
		DeleteFiles();
	}

	public void Dispose()
	{
		Checkout.LoadSql("JalvoroClean.sql");
		DeleteFiles();
	}

	/// <summary>The exchange files of the test devices (JV*) in the data folder of start.sh.</summary>
	private static void DeleteFiles()
	{
		var data = Path.Combine(Environment.GetEnvironmentVariable("WINCHIM_HOME") ?? "/var/lib/winchim", "DATA");
		// Only folders that exist are searched; the pattern ?_JV* matches server (0_) and device
		// (1_) files of every device whose name starts with JV.
		foreach (var dir in new[] { "LOG", "BAK", "SDF", "TMP" }.Select(p => Path.Combine(data, p)).Concat(new[] { JalvoroTestBase.FtpRoot + "/LOG" }).Where(Directory.Exists))
			foreach (var file in Directory.GetFiles(dir, "?_JV*"))
				File.Delete(file);
	}
}

/// <summary>The service's views without windows: the service it would show, the messages it would show.</summary>
public class JalvoroViews : ViewGeneratorServiceWn
{
	public SyncServiceStarter Service;
	public readonly List<string> Messages = new();
	/// <summary>
	/// Instead of opening a window, keeps the model that the controller would show, which Run then
	/// takes as the service.
	/// </summary>
	public override void RunApplication(object dm) => Service = (SyncServiceStarter)dm;
	public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
	{
		// Locked because the service can report from its own timer thread while a test reads the
		// list.
		lock (Messages) Messages.Add(message);
		return true;
	}
}

/// <summary>
/// Every class in the collection shares one seeded database and FTP server fixture, and xUnit runs
/// the classes of one collection one after another, so their database and file changes do not
/// overlap.
/// </summary>
[CollectionDefinition("Jalvoro")]
public class JalvoroCollection : ICollectionFixture<JalvoroDb>, ICollectionFixture<FtpServers>
{
}

/// <summary>
/// A server controller with the customer FTP account on the local FTP server (ftp.xml in the IniPath of start.sh,
/// restored afterwards).
/// </summary>
[Collection("Jalvoro")]
public abstract class JalvoroTestBase : IDisposable
{
	/// <summary>
	/// A folder in the local FTP server's root; ftp.xml below names it as FtpRootDir, so what the
	/// engine uploads shows up here.
	/// </summary>
	public const string FtpRoot = "/tmp/ftptest/ftp/JvTest";
	private static readonly string FtpXml = Path.Combine(Environment.GetEnvironmentVariable("WINCHIM_HOME") ?? "/var/lib/winchim", "ftp.xml");
	private readonly string oldFtpXml = File.Exists(FtpXml) ? File.ReadAllText(FtpXml) : null;
	protected readonly JalvoroViews Views = new();
	protected readonly ControllerServer Ctrl;

	protected JalvoroTestBase()
	{
		// LOG and TMP are created under the FTP root before the account is written.
		foreach (var dir in new[] { "LOG", "TMP" }) Directory.CreateDirectory(Path.Combine(FtpRoot, dir));
		// The test account is written before the controller is constructed; the old file text was
		// captured in the field initializer so that Dispose can restore it.
		using (var w = new StreamWriter(FtpXml))
			new XmlSerializer(typeof(FtpParams)).Serialize(w, new FtpParams { FtpServer = "127.0.0.1", Port = 2121, Username = "ftptest", Password = "ftptest", FtpRootDir = "JvTest" });
		Ctrl = new ControllerServer(new PlattformAdapterBeldadex(), Views);
	}

	public void Dispose()
	{
		if (oldFtpXml != null) File.WriteAllText(FtpXml, oldFtpXml);
		else File.Delete(FtpXml);
	}

	/// <summary>
	/// The server's own exchange folder; DeviceChange also places device change files here.
	/// </summary>
	protected string Log => Path.Combine(Ctrl.DevInfo.Config.DataPath, "LOG");

	protected object Scalar(string sql) => Ctrl.DbConnection.ExecuteScalar(sql);

	/// <summary>
	/// The SQL text is the failure message, so a failed statement names itself.
	/// </summary>
	protected void Sql(string sql) => Assert.True(Ctrl.DbConnection.QuickExecuteCommand(new SqlCommand(sql)), sql);

	/// <summary>
	/// First throws if the seed has no device of that name.
	/// </summary>
	protected RecordAnwender Device(string name) => Ctrl.DevInfo.DbLoader.Anwender.First(p => p.Name == name);

	/// <summary>Files of the server for a device, in LOG or, once a sync sent them, on the FTP server.</summary>
	protected IEnumerable<string> DeviceFiles(string device, string pattern) =>
		new[] { Log, Path.Combine(FtpRoot, "LOG") }.SelectMany(d => Directory.GetFiles(d, "0_" + device + "_" + pattern));

	protected static bool Wait(Func<bool> done, int seconds = 30)
	{
		// Checks every 200 ms until the deadline, so 30 seconds is about 150 checks, and checks
		// once more after it ends so that a late result still counts.
		for (var t = DateTime.Now.AddSeconds(seconds); DateTime.Now < t; Thread.Sleep(200))
			if (done()) return true;
		return done();
	}
}

/// <summary>The sync service through ControllerServer.</summary>
[Collection("Jalvoro")]
public class JalvoroServiceTests : JalvoroTestBase, IDisposable
{
	private SyncServiceServer service;

	/// <summary>Starts the service and waits for the cycle its timer starts first.</summary>
	private SyncServiceServer Run()
	{
		// RunApplication gives the service to JalvoroViews, and the service's timer starts a first
		// sync; Cycle returns only after that sync has ended.
		Cycle(Ctrl.RunApplication);
		// Kept in the field so that Dispose can stop it even when an assertion fails.
		return service = Assert.IsType<SyncServiceServer>(Views.Service);
	}

	/// <summary>
	/// Runs the action and waits for the end of the sync it starts ("Sync ruhend"), so the test reads the database only
	/// while the service does not (both use the controller's connection).
	/// </summary>
	private void Cycle(Action action)
	{
		// Counted with Interlocked because the service raises the event on its own thread.
		var ended = 0;
		StatusChangedEventHandler idle = (_, e) => { if (e.MessId == 2001) Interlocked.Increment(ref ended); };
		var sh = (StatusEventHandler)Ctrl.DataProvider.GetDataModul("StatusEventHandler");
		// Subscribed before the action so that a sync which ends very quickly is not missed.
		sh.StatusChanged += idle;
		action();
		Assert.True(Wait(() => ended > 0, 60), "no sync ended");
		// Unsubscribed so that later cycles count only their own end.
		sh.StatusChanged -= idle;
	}

	/// <summary>Stops the service and keeps its timer off until a sync it may still run has ended.</summary>
	public new void Dispose()
	{
		service?.Stop();
		// Calls StartStopTimer(false) up to 30 times, 100 ms apart, for about three seconds, so a
		// sync still running cannot turn the timer back on after Stop.
		for (var i = 0; service != null && i < 30; i++, Thread.Sleep(100)) service.StartStopTimer(false);
		base.Dispose();
	}

	[Fact]
	public void ServiceStartsAndItsTimerRunsTheCycle()
	{
		var service = Run();
		try
		{
			// ToList copies the entries before searching, because the service keeps adding to them
			// while this polls for up to 30 seconds.
			Assert.True(Wait(() => service.Logging.Entries.ToList().Any(p => p.Bearbeitung == "Task 24: SyncDbPrepare geprüft")));
		}
		finally { service.Stop(); }
	}

	[Fact]
	public void MenuStopsAndStartsTheSync()
	{
		var service = Run();
		var states = new List<string>();
		// Subscribed after Run, so the states of the first sync are not in the list and the first
		// two entries come from the menu actions.
		Ctrl.OnNotifyChange += (_, e) => { if (e.ChangeId == UnitTypeDefs.SRV_NOTIFY) lock (states) states.Add((string)e.Parameter); };
		var sh = (StatusEventHandler)Ctrl.DataProvider.GetDataModul("StatusEventHandler");

		Assert.True(Ctrl.HandleAction(ActionId.StatisticMenu, "menSyncStop"));
		Assert.True(sh.Stopped);
		Assert.True(Ctrl.HandleAction(ActionId.StatisticMenu, "menSyncStarten"));
		Assert.False(sh.Stopped);
		Assert.Equal(new[] { "Sync gestartet", "Sync ruhend" }, states.Take(2));
		service.Stop();
	}

	/// <summary>
	/// Devices are added behind the licence check of task 60, which without a mobile licence lets a device be added
	/// while others (the server's id range 1 counts) exist only in January and December.
	/// </summary>
	[Fact]
	public void DevicesAreAddedRenamedAndDeleted()
	{
		var add = new FullSyncParams { SyncArt = FullSyncParams.Syncart.InsertDevice, DeviceKey = "WINDOWS", SelectedClients = [new RecordAnwender { Name = "JVPC" }] };
		// Adding a device runs before the service starts; the new Windows device gets TYP 4.
		Assert.True(WorkerCreateWinDevice.CreateWinDevice(Ctrl, add), add.Message);
		Assert.Equal("4", Scalar("SELECT TYP FROM ANWENDER WHERE NAME='JVPC'"));

		Run();
		HandleActionResult result = null;
		// The rename runs inside Cycle, so the database and the files are read only after the sync
		// it started has ended.
		Cycle(() => Ctrl.HandleAction(ActionId.FullSyncRequired, new FullSyncParams { SyncArt = FullSyncParams.Syncart.UpdateDevName, SelectedClients = [Device("JVTAB")], NewDeviceName = "JVTAB2" }, ref result));
		Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ANWENDER WHERE NAME='JVTAB2'")));
		// The configuration file is still filed under the old name JVTAB, and its text carries the
		// new name.
		Assert.Contains(DeviceFiles("JVTAB", "*.acc"), p => File.ReadAllText(p).StartsWith("DeviceConfig:JV02;JVTAB2;"));

		// The device added above is deleted again, so it does not remain for other tests; its file
		// starts with DeleteDevice.
		Cycle(() => Ctrl.HandleAction(ActionId.FullSyncRequired, new FullSyncParams { SyncArt = FullSyncParams.Syncart.DeleteDevice, SelectedClients = [new RecordAnwender { Name = "JVPC" }] }, ref result));
		Assert.Contains(DeviceFiles("JVPC", "*.acc"), p => File.ReadAllText(p).StartsWith("DeleteDevice:"));
	}

	[Fact]
	public void NewDeviceUnderAUsedNameIsRefused()
	{
		var add = new FullSyncParams { SyncArt = FullSyncParams.Syncart.InsertDevice, DeviceKey = "WINDOWS", SelectedClients = [new RecordAnwender { Name = "JVDEV" }] };
		// JVDEV already exists in the seed with TYP 5; the refusal must leave that type unchanged
		// and must not create a database user for the name.
		Assert.False(WorkerCreateWinDevice.CreateWinDevice(Ctrl, add));
		Assert.Contains("Fehler beim Anlegen des Clients JVDEV", add.Message);
		Assert.Equal("5", Scalar("SELECT TYP FROM ANWENDER WHERE NAME='JVDEV'"));
		Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM DBUSER WHERE NAME='JVDEV'")));
	}

	/// <summary>Only real changes are sent: the dialog gives an empty tariff filter as "", the device's file has none.</summary>
	[Fact]
	public void ChangedDeviceSettingsGoToTheDevice()
	{
		var dir = Directory.CreateDirectory(Path.Combine(Ctrl.DevInfo.Config.DataPath, "CONF", "JVDEV"));
		// The device's stored settings have only BildQualitaet 50, so the dialog's changes are
		// compared with this file.
		using (var w = new StreamWriter(Path.Combine(dir.FullName, "Settings.xml")))
			new XmlSerializer(typeof(QuaneNo.Records.RecordSettings)).Serialize(w, new QuaneNo.Records.RecordSettings { BildQualitaet = 50 });
		try
		{
			var dm = new JALVORO.Engine.ViewModels.DataModulDeviceSettings(Ctrl, "JVDEV");
			// An empty tariff filter must not count as a change, so the file may hold only the two
			// lines for the values that really changed, in sorted order.
			dm.Settings.FilterNrTarife = "";
			dm.Settings.EditPreise = true;
			dm.Settings.BildQualitaet = 80;
			Assert.True(dm.SaveSettings());
			var acc = DeviceFiles("JVDEV", "*.acc").Select(File.ReadAllLines).Single(p => p[0].StartsWith("ChangeSetting:"));
			Assert.Equal(new[] { "ChangeSetting:BildQualitaet=(int)80", "ChangeSetting:EditPreise=True" }, acc.OrderBy(p => p));
		}
		finally { dir.Delete(true); }
	}

	[Fact]
	public void HistoryIsReloadedAndChangedSettingsAreApplied()
	{
		var service = Run();
		var reloaded = false;
		Ctrl.OnNotifyChange += (_, e) => reloaded |= e.ChangeId == DataChange.LogEntriesChanged;
		// A GUID makes the message unique; the stored text is read back from the last entry,
		// because Bearbeitung need not match Message.
		service.Logging.AddLogMessage(new StatusChangedEventArgs { MessId = 1047, Message = "JV Verlauf " + Guid.NewGuid(), AppName = "JALVORO" });
		var text = service.Logging.Entries.Last().Bearbeitung;

		// Opening today's history reloads the entries; the new entry must now be marked Stored,
		// and the reload notification must have been raised.
		Assert.True(Ctrl.HandleAction(ActionId.HistoryOpen, new TwoDates { FirstDate = DateTime.Today, SecondDate = DateTime.Today }));
		Assert.True(reloaded);
		Assert.Contains(service.Logging.Entries, p => p.Bearbeitung == text && p.Stored);

		var settings = Ctrl.DevInfo.Config.Settings;
		var old = settings.GetProperty("CloudTimeIntervall");
		try
		{
			Assert.True(Ctrl.HandleAction(ActionId.SettingsChanged, new SerializableDict<string, object> { { "CloudTimeIntervall", 7 } }));
			// The new interval is read by reflection from the private field of the running
			// service, which shows the change reached it and not only the settings.
			Assert.Equal(7, typeof(SyncService).GetField("cloudSyncIntervall", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(service));
		}
		finally
		{
			// The old setting is restored even when an assertion fails, because the settings
			// outlive this test.
			settings.SetProperty("CloudTimeIntervall", old);
			service.Stop();
		}
	}

	[Fact]
	public void PdfTemplateIsAddedAndSentAndFillPdfIsStarted()
	{
		var service = Run();
		var source = Path.Combine(Path.GetTempPath(), "JvVorlage" + Guid.NewGuid().ToString("N") + ".pdf");
		File.WriteAllText(source, "%PDF-1.4 Vorlage");
		var target = Path.Combine(Ctrl.DevInfo.Config.PdfVorlagenPath, Path.GetFileName(source));
		try
		{
			// AddPdfVorlage copies the file into the template folder under the same name; the send
			// that follows must create a *_FRM.zip for JVDEV.
			Assert.True(Ctrl.HandleAction(ActionId.AddPdfVorlage, source));
			Assert.True(File.Exists(target));
			HandleActionResult result = null;
			Ctrl.HandleAction(ActionId.FullSyncRequired, new FullSyncParams { SyncArt = FullSyncParams.Syncart.UpdateVorlage, Files = [target], SelectedClients = [Device("JVDEV")] }, ref result);
			Assert.True(result.IsSuccess, result.Message);
			Assert.NotEmpty(DeviceFiles("JVDEV", "*_FRM.zip"));

			Ctrl.HandleAction(ActionId.StatisticMenu, "menOpenFillPdf");
			// FillPdf is absent where this test runs, so starting it only leaves the not-found
			// message in Views.
			Assert.Contains(Views.Messages, p => p.StartsWith("Das Programm FillPdf wurde nicht gefunden"));
		}
		finally
		{
			File.Delete(source);
			File.Delete(target);
			service.Stop();
		}
	}
}

/// <summary>The sync cycle and its handlers through SyncTaskExecuter.</summary>
[Collection("Jalvoro")]
public class JalvoroEngineTests : JalvoroTestBase
{
	private readonly SyncTaskExecuter exec;
	private readonly List<string> status = new();

	public JalvoroEngineTests()
	{
		// The executer uses the controller without starting the service, so each task runs on the
		// test's thread in the order the test calls it.
		exec = new SyncTaskExecuter(Ctrl);
		((StatusEventHandler)Ctrl.DataProvider.GetDataModul("StatusEventHandler")).StatusChanged += (_, e) => { lock (status) status.Add(e.Message); };
	}

	[Fact]
	public void CycleRunsEveryTaskThroughItsHandlerAndGoesOnAfterAFailure()
	{
		// Synchronize runs a whole cycle; the task 24 message must come after the task 31 failure,
		// which shows the cycle goes on after a failed task.
		exec.AddSyncTask(new SyncTask(SyncTask.Syncart.ShowTerminData, 1));
		exec.Synchronize();

		var failed = status.FindIndex(p => p?.StartsWith("SyncBroadcaster: Task 31 fehlgeschlagen") == true);
		Assert.True(failed >= 0);
		Assert.True(status.FindIndex(p => p == "Task 24: SyncDbPrepare geprüft") > failed);
		Assert.Contains("Task 19: SyncApplyChanges geprüft", status);
		Assert.Contains("Task 22: SyncPdfHandler geprüft", status);
	}

	/// <summary>The change file of device JVDEV with one change (its id) that sets the device's INFO.</summary>
	private void DeviceChange(int id, string info)
	{
		var queue = new DataCommandQueue();
		// The change carries one parameterized UPDATE of JVDEV's INFO, serialized as JSON into
		// Data.
		queue.Commmands.Add(new DataCommand { Sql = "UPDATE ANWENDER SET INFO=@Info WHERE NAME='JVDEV'", Parameter = [new DataParameter { Name = "@Info", DbType = System.Data.DbType.String, Value = info }] });
		DeviceChange(new RecordChange { Id = id, Tabid = 500, Transid = 1, State = 2, Referenzid = 0, Data = JsonConvert.SerializeObject(queue) });
	}

	/// <summary>The change file of device JVDEV with the one change.</summary>
	private void DeviceChange(RecordChange change)
	{
		// The name is 1_JVDEV_ plus a timestamp to the second, so two changes written within the
		// same second would share one file; each test writes only one.
		using (var w = new StreamWriter(Path.Combine(Log, "1_JVDEV_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml")))
			new XmlSerializer(typeof(EventList<RecordChange>)).Serialize(w, new EventList<RecordChange> { change });
	}

	[Fact]
	public void ChangesOfADeviceAreAppliedAndConfirmed()
	{
		DeviceChange(900000001, "vom Gerät");

		// Task 18 runs before task 19, which the cycle reports as SyncApplyChanges; every test
		// that applies changes keeps this order.
		exec.Execute(new SyncTask(18));
		exec.Execute(new SyncTask(19));

		Assert.Equal("vom Gerät", Scalar("SELECT INFO FROM ANWENDER WHERE NAME='JVDEV'"));
		Assert.Equal(32, Convert.ToInt32(Scalar("SELECT STATE FROM CHANGES WHERE ID=900000001")));
		// The confirmation to the device carries the server's own id range and the change id.
		Assert.Contains(DeviceFiles("JVDEV", "*.acc"), p => File.ReadAllText(p).Contains("Change:" + Ctrl.DevInfo.DbLoader.DieserAnwender.Idrange + ";900000001;7"));
	}

	/// <summary>A device deletes a note of a table the server's schema does not list (21): the table is the one its data names.</summary>
	[Fact]
	public void DeviceDeleteOfATableOutsideTheSchemaGoesToTheTableItsDataNames()
	{
		// The row exists before the change is applied, so its removal shows that the delete
		// reached NOTIZ, the table named in the change's data.
		Sql("INSERT INTO NOTIZ (ID) VALUES (900000013)");
		try
		{
			DeviceChange(new RecordChange { Id = 900000003, Tabid = 21, Transid = 1, State = 4, Referenzid = 900000013, Data = "<NOTIZ>\n<property Name=\"ID\" Value=\"900000013\" />\n</NOTIZ>" });

			exec.Execute(new SyncTask(18));
			exec.Execute(new SyncTask(19));

			Assert.Equal(34, Convert.ToInt32(Scalar("SELECT STATE FROM CHANGES WHERE ID=900000003")));
			Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM NOTIZ WHERE ID=900000013")));
		}
		finally { Sql("DELETE FROM NOTIZ WHERE ID=900000013"); }
	}

	/// <summary>The object states sent to the devices ("Erledigungsstatus aktualisieren") are not taken for device changes.</summary>
	[Fact]
	public void SentServerChangesAreNotAppliedAsDeviceChanges()
	{
		// The object states are loaded and task 15 writes them for the devices, and only after
		// that does the device change arrive, so task 19 must apply it without failing on the
		// files already sent.
		exec.Execute(new SyncTask(SyncTask.TaskOptions.ReloadObjektErledigung));
		exec.Execute(new SyncTask(15));
		Assert.Contains(DeviceFiles("JVDEV", "*.xml"), p => File.ReadAllText(p).Contains("OBJEKT_JAHR"));
		DeviceChange(900000002, "nach den Objektstatus");

		exec.Execute(new SyncTask(18));
		exec.Execute(new SyncTask(19));

		Assert.DoesNotContain(status, p => p?.StartsWith("SyncApplyChanges: Task 19 fehlgeschlagen") == true);
		Assert.Equal("nach den Objektstatus", Scalar("SELECT INFO FROM ANWENDER WHERE NAME='JVDEV'"));
		// the object states' file is large enough to make task 17 of a later test zip the device's files
		foreach (var file in DeviceFiles("JVDEV", "*.xml")) File.Delete(file);
	}

	[Fact]
	public void ChangesForDevicesArePreparedWrittenAndSent()
	{
		// Takes a fresh id from the CHANGE$ID generator, so the inserted log rows cannot clash
		// with existing ones.
		var id = Convert.ToInt32(Scalar("SELECT GEN_ID(CHANGE$ID, 1) FROM RDB$DATABASE"));
		Sql($"INSERT INTO LOG_ACTIVITIES (ID, TABID, ACTIVITY_MODE, LOGID, KEYVALUE, DEVICEIDRANGE) VALUES ({id}, 900, 2, 4711, '4711', 1)");
		Sql($"INSERT INTO LOG_FIELDS (ID, FIELDNAME, NEWVALUE) VALUES ({id}, 'INHALT', 'Notiz vom Server')");
		// Setting JVDEV's AKT_LOG to id - 1 makes this entry the next one for the device.
		Sql($"UPDATE ANWENDER SET AKT_LOG={id - 1} WHERE NAME='JVDEV'");
		exec.Execute(new SyncTask(12));
		// Task 12 queues the entry for id range 9 with status 0, task 15 writes it into a JVDEV
		// file and sets status 1, and task 17 copies that file to the FTP LOG folder.
		Assert.Equal("0", Scalar($"SELECT STATUS FROM LOG_TOSYNC WHERE ID={id} AND IDRANGE=9"));
		exec.Execute(new SyncTask(15));
		var file = Directory.GetFiles(Log, "0_JVDEV_*.xml").Single(p => File.ReadAllText(p).Contains("Notiz vom Server"));
		Assert.Equal("1", Scalar($"SELECT STATUS FROM LOG_TOSYNC WHERE ID={id} AND IDRANGE=9"));
		exec.Execute(new SyncTask(17));
		Assert.True(File.Exists(Path.Combine(FtpRoot, "LOG", Path.GetFileName(file))));
	}

	[Fact]
	public void NewDeviceDatabaseIsCreatedWithGbak()
	{
		// A file of JVPC22, a name that starts with JVPC2, must survive creating JVPC2's database.
		var otherDevice = Path.Combine(Log, "0_JVPC22_20260101000000_DB.zip");
		File.WriteAllText(otherDevice, "JVPC22");
		exec.Execute(new SyncTask(63, new FullSyncParams { SyncArt = FullSyncParams.Syncart.UpdateDevice, SelectedClients = [new RecordAnwender { Name = "JVPC2", Typ = "4" }] }));

		Assert.Equal("4", Scalar("SELECT TYP FROM ANWENDER WHERE NAME='JVPC2'"));
		// The database zip arrives after the task has returned, so the test polls for up to 60
		// seconds.
		Assert.True(Wait(() => DeviceFiles("JVPC2", "*_DB.zip").Any(), 60));
		Assert.True(File.Exists(otherDevice));
	}

	[Fact]
	public void CleanupRemovesOldFilesAndTheLogIsStored()
	{
		var old = Path.Combine(Ctrl.DevInfo.Config.DataPath, "BAK", "0_JVDEV_alt.xml");
		File.WriteAllText(old, "alt");
		// The last write time is set 30 days back, so task 6 deletes the file.
		File.SetLastWriteTime(old, DateTime.Now.AddDays(-30));
		exec.Execute(new SyncTask(6));
		Assert.False(File.Exists(old));

		var log = (ModulStatusLog)Ctrl.DataProvider.GetDataModul("StatusEntryLogger");
		log.AddLogMessage(new StatusChangedEventArgs { MessId = 1047, Message = "JV Protokoll", AppName = "JALVORO" });
		var before = Convert.ToInt32(Scalar("SELECT COUNT(*) FROM XMLLOG"));
		// Task 10 stores the log entries, which must add exactly one row to XMLLOG.
		exec.Execute(new SyncTask(10));
		Assert.Equal(before + 1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM XMLLOG")));
	}
}
