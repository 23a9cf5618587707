/*
 * Runs the GOOGLESync controller against the database and a calendar server on a local port, which
 * is started from the checkout when nothing answers there. Each test first clears and recreates
 * its own staff member under its own letter, then adds appointments and a new calendar. Except for
 * the licence test, it injects the data module's sources and sync definition by reflection and
 * pairs the staff member with the calendar through the view model. Results are checked on both
 * sides: events are read back through the Calendar API, and appointments are loaded from TERMIN.
 * Distinct letters and ids keep each test's rows apart from the others'.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using EventTypes;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using GOOGLESync.Controller;
using GOOGLESync.Engine;
using GOOGLESync.GoogleAdapter;
using GOOGLESync.Helper;
using GOOGLESync.PlattformAdapter;
using GOOGLESync.ViewModel;
using LorleVel;
using MeldaVex.DBConnection;
using QuaneNo.Base;
using Xunit;

namespace Tests;

/// <summary>
/// GOOGLESync on the database of `./start.sh --services` (its tables GOOGLESYNC and GOOGLECALENDAR in db/schema.sql)
/// and the calendar stand-in (stubs/GoogleCalendar/calendar_server.py, started here when it is not running). Without a licence file the
/// module stops at its licence check; the job tests begin behind it: they give the data module the sources and pairs
/// that its constructor builds after the check, and then work through the controller's view model.
/// </summary>
[Collection("GoogleSync")]
public class GoogleSyncTests
{
	/// <summary>
	/// The port that both the environment variable and the started server use.
	/// </summary>
	private const int Port = 18095;

	/// <summary>
	/// Runs once, before the class is first used. The calendar URI is set before anything reads
	/// GOOGLE_CALENDAR_URI, and the server is started only when no connection succeeds. The loop
	/// then waits up to 50 × 100 ms, which is 5 s, and does not fail if the server never answers.
	/// </summary>
	static GoogleSyncTests()
	{
		Environment.SetEnvironmentVariable("GOOGLE_CALENDAR_URI", $"http://127.0.0.1:{Port}/calendar/v3/");
		if (!Listening())
		{
			Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Checkout.Root, "stubs", "GoogleCalendar", "calendar_server.py")}\" {Port}") { UseShellExecute = false });
			for (var i = 0; i < 50 && !Listening(); i++) Thread.Sleep(100);
		}
	}

	/// <summary>
	/// Probes the port with a TCP connect: a refused connection raises SocketException and counts
	/// as not listening, and the client is closed right away.
	/// </summary>
	private static bool Listening()
	{
		try { using var c = new TcpClient("127.0.0.1", Port); return true; }
		catch (SocketException) { return false; }
	}

	/// <summary>
	/// Replaces the program's windows: it records every message and answers true, creates no views,
	/// and only notes that the main loop was asked to run.
	/// </summary>
	private sealed class RecordingViewGenerator : ViewGeneratorBase
	{
		public readonly List<string> Messages = [];
		public bool Ran;
		public override void RunApplication(object dm) => Ran = true;
		protected override IViewBase InternalCreateView(ControllerBase contr, int viewType) => null;
		public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
		{
			Messages.Add(message);
			return true;
		}
	}

	/// <summary>
	/// New for each test, since xUnit creates one class instance per test; every statement here
	/// runs on its DbConn.
	/// </summary>
	private readonly PlattformAdapterGoogle adapter = PlattformAdapterGoogle.NewInstance();
	private readonly RecordingViewGenerator view = new();

	/// <summary>
	/// Runs one parameterised statement and fails the test when the adapter reports that it did not
	/// execute.
	/// </summary>
	private void Exec(string sql, params (string name, DbType type, object value)[] values)
	{
		var cmd = new SqlCommand(sql);
		foreach (var (name, type, value) in values) cmd.Parameters.Add(new SqlParameterData(name, type, value));
		Assert.True(adapter.DbConn.QuickExecuteCommand(cmd));
	}

	/// <summary>A staff member with no appointments, pairings or sync states left from earlier runs.</summary>
	private void Staff(string letter, string name, int id)
	{
		var m = ("@M", DbType.String, (object)letter);
		// Sync rows go first because their subquery finds them through TERMIN; then the
		// appointments, the calendar pairings and the staff row are deleted.
		Exec("DELETE FROM GOOGLESYNC WHERE TERMINID IN (SELECT ID FROM TERMIN WHERE MITARBEITER=@M)", m);
		Exec("DELETE FROM TERMIN WHERE MITARBEITER=@M", m);
		Exec("DELETE FROM GOOGLECALENDAR WHERE MITARBEITER=@M", m);
		Exec("DELETE FROM MITARBEITER WHERE BEZEICHNUNG=@M", m);
		// UPDATE OR INSERT … MATCHING (ID) reuses a person left by an earlier run. VORNAME is
		// always Test, so the view model lists the staff member as "Test Gruber" and the like, and
		// the staff row takes the person id as its own ID.
		Exec("UPDATE OR INSERT INTO PERSON (ID, NAME1, VORNAME) VALUES (@Id, @N, 'Test') MATCHING (ID)", ("@Id", DbType.Int32, id), ("@N", DbType.String, name));
		Exec("INSERT INTO MITARBEITER (BEZEICHNUNG, PERSON, WOCHENSTUNDEN, ID, AKTIV, PERSONHISTORYID) VALUES (@M, @P, 40, @P, 'J', 0)", m, ("@P", DbType.Int32, id));
	}

	/// <summary>
	/// vonzeit is a clock time written as hours and minutes, and zeit is a length in minutes. For
	/// example, 930 and 45 appear in the calendar as 9:30 to 10:15 on that day, and JAHR is taken
	/// from the day.
	/// </summary>
	private void Termin(int id, string letter, DateTime day, short vonzeit, short zeit, string text)
	{
		Exec("INSERT INTO TERMIN (ID, DATUM, MITARBEITER, TERMINTYP, BEZEICHNUNG, PERIODE, ZEIT, VONZEIT, JAHR) VALUES (@Id, @D, @M, 5, @B, 0, @Z, @V, @J)",
			("@Id", DbType.Int32, id), ("@D", DbType.DateTime, day), ("@M", DbType.String, letter), ("@B", DbType.String, text),
			("@Z", DbType.Int16, zeit), ("@V", DbType.Int16, vonzeit), ("@J", DbType.Int16, (short)day.Year));
	}

	/// <summary>
	/// Loads every TERMIN row of one staff letter as entities; the condition and its parameter must
	/// be set before Load.
	/// </summary>
	private List<ETermin> Termine(string letter)
	{
		var table = TableFactory.GetTableTermin();
		table.SqlCondition = "WHERE MITARBEITER=@Mitarbeiter";
		table.GetParameterByName("@Mitarbeiter").Value = letter;
		var list = new RecordList<ETermin>(adapter.DbConn, table);
		list.Load();
		return list.ToList();
	}

	/// <summary>
	/// Builds a new Calendar API client on each call, blocking on the authorization task for user
	/// "tests" with the calendar scope.
	/// </summary>
	private static CalendarService Service() => new(new BaseClientService.Initializer
	{
		HttpClientInitializer = GoogleWebAuthorizationBroker.AuthorizeAsync(new ClientSecrets(), [CalendarService.Scope.Calendar], "tests", CancellationToken.None).Result
	});

	/// <summary>
	/// Creates a calendar and returns its id, so each test pairs with a calendar that holds no
	/// events yet.
	/// </summary>
	private static string NewCalendar(string name) => Service().Calendars.Insert(new Calendar { Summary = name }).Execute().Id;

	private static List<Event> Events(string calendarId) => Service().Events.List(calendarId).Execute().Items.ToList();

	/// <summary>
	/// The controller as the program makes it, and its view model with the data module completed past the licence
	/// check: the appointment source, the calendar source (signed in) and the stored pairs, as its constructor does.
	/// </summary>
	private (ControllerGoogleSync ctrl, ViewModelGoogleSync vm, DataModuleGoogleSync data) BehindLicenceCheck()
	{
		// Built as the program builds it. Since the licence check cuts the setup short, the fields
		// it would fill are set here by reflection, so renaming eventManager or defineSync breaks
		// this helper only at run time.
		var ctrl = new ControllerGoogleSync(adapter, view);
		var data = (DataModuleGoogleSync)ctrl.DataProvider.GetDataModul("GOOGLESync");
		var manager = (SyncManager<GenericEvent>)typeof(DataModuleGoogleSync).GetField("eventManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(data);
		// The appointment source comes first, then the Google source, connected only if it is not
		// already. Both must be set before the sync definition, which is built from each source's
		// Categories.
		manager.Source1 = new WinchimEventsSyncDataSource(ctrl, "TESTKEY", true);
		var google = new GoogleEventsSyncDataSource(false);
		if (!google.Connected) google.Connect();
		manager.Source2 = google;
		typeof(DataModuleGoogleSync).GetField("defineSync", BindingFlags.NonPublic | BindingFlags.Instance)
			.SetValue(data, new DataModulDefineSync(ctrl, manager.Source1.Categories, manager.Source2.Categories));
		return (ctrl, (ViewModelGoogleSync)ctrl.GetViewModel(20002), data);
	}

	/// <summary>
	/// Creates the pair, then selects it, because ExecuteSync works on the selected pair; Single
	/// throws when the staff member or calendar is not listed.
	/// </summary>
	private static SyncCombination Pair(ViewModelGoogleSync vm, string letter, string calendarId)
	{
		vm.CreateNewSync(vm.WinchimMitarbeiter.Single(p => p.Id == letter), vm.GoogleCalendars.Single(p => p.Id == calendarId));
		var pair = vm.SyncPairs.Single(p => p.Category1.Id == letter);
		vm.SetCombination(pair);
		return pair;
	}

	[Fact]
	public void WithoutLicenceTheRunStopsWithTheModulesMessage()
	{
		var ctrl = new ControllerGoogleSync(adapter, view);
		// Without a licence file the run shows exactly this one message and never calls the view
		// generator's RunApplication.
		ctrl.RunApplication();

		Assert.Equal(new[] { "Modul GoogleEventSync ist nicht lizensiert" }, view.Messages);
		Assert.False(view.Ran);
		// JALVORO's Google timer finds nothing to sync either.
		Assert.False(ctrl.HandleAction(20006));
	}

	[Fact]
	public void ConnectListsCalendarsAndStaffAndPairsThem()
	{
		Staff("G", "Gruber", 900001);
		var calendar = NewCalendar("Kalender Gruber");
		var (_, vm, _) = BehindLicenceCheck();
		// The helper has already connected, so this first toggle disconnects and empties the
		// calendar list, and the second toggle connects again.
		vm.ToggleConnection();
		Assert.False(vm.GoogleConnected);
		Assert.Empty(vm.GoogleCalendars);

		vm.ToggleConnection();

		Assert.True(vm.GoogleConnected);
		Assert.Contains(vm.GoogleCalendars, p => p.Id == calendar && p.Name == "Kalender Gruber");
		Assert.Contains(vm.WinchimMitarbeiter, p => p.Id == "G" && p.Name == "Test Gruber");
		var pair = Pair(vm, "G", calendar);
		Assert.Equal("Kalender Gruber", pair.Category2.Name);

		vm.DeleteSync(pair);

		Assert.DoesNotContain(vm.SyncPairs, p => p.Category1.Id == "G");
	}

	[Fact]
	public void SyncCarriesAppointmentsBothWaysWithoutDuplicates()
	{
		Staff("H", "Huber", 900002);
		var day = DateTime.Today.AddDays(3);
		// A 9:30 appointment on one side and a 14:00 event on the other, so one sync must carry
		// each of them across.
		Termin(900010, "H", day, 930, 45, "Kehrung");
		var calendar = NewCalendar("Kalender Huber");
		var service = Service();
		var start = DateTime.SpecifyKind(day.AddHours(14), DateTimeKind.Local);
		var fromGoogle = service.Events.Insert(new Event { Summary = "Messung", Description = "Kessel", Start = new EventDateTime { DateTime = start }, End = new EventDateTime { DateTime = start.AddHours(1) } }, calendar).Execute();
		var (_, vm, _) = BehindLicenceCheck();
		Pair(vm, "H", calendar);

		vm.ExecuteSync();

		var kehrung = Assert.Single(Events(calendar), e => e.Summary == "Kehrung");
		Assert.Equal(day.AddHours(9.5), kehrung.Start.DateTime.Value.ToLocalTime());
		Assert.Equal(day.AddHours(9.5).AddMinutes(45), kehrung.End.DateTime.Value.ToLocalTime());
		// The event records the appointment id in a private extended property.
		Assert.Equal("900010", kehrung.ExtendedProperties.Private__["winchimId"]);
		var messung = Assert.Single(Termine("H"), t => t.Bezeichnung == "Messung");
		// The one-hour 14:00 event arrives as Vonzeit 1400 and Biszeit 1500, with its description
		// as the appointment text.
		Assert.Equal(("Kessel", day, (short?)1400, (short?)1500), (messung.Text, messung.Datum, messung.Vonzeit, messung.Biszeit));

		// Changes on both sides, then a sync of all pairs, twice.
		Exec("UPDATE TERMIN SET BEZEICHNUNG='Kehrung neu' WHERE ID=900010");
		fromGoogle = service.Events.Get(calendar, fromGoogle.Id).Execute();
		fromGoogle.Summary = "Messung neu";
		service.Events.Update(fromGoogle, calendar, fromGoogle.Id).Execute();
		// Two full runs after edits on both sides. The second must find nothing more, so both
		// titles are changed in place, no copies are added, and both pending lists end empty.
		vm.ExecuteSyncAll();
		vm.ExecuteSyncAll();

		Assert.Equal(new[] { "Kehrung neu", "Messung neu" }, Events(calendar).Select(e => e.Summary).OrderBy(p => p));
		Assert.Equal(new[] { "Kehrung neu", "Messung neu" }, Termine("H").Select(t => t.Bezeichnung).OrderBy(p => p));
		Assert.Empty(vm.WinchimTermine);
		Assert.Empty(vm.GoogleTermine);
	}

	[Fact]
	public void SyncAfterSyncAllSyncsTheChosenPairOnly()
	{
		Staff("P", "Pichler", 900005);
		Staff("Q", "Quester", 900006);
		var (calendarP, calendarQ) = (NewCalendar("Kalender Pichler"), NewCalendar("Kalender Quester"));
		var (_, vm, _) = BehindLicenceCheck();
		var chosen = Pair(vm, "P", calendarP);
		Pair(vm, "Q", calendarQ);
		// Pairing Q selected Q, so P is selected again. The full run before the new appointments
		// has nothing to carry, so the later ExecuteSync must move only P's appointment.
		vm.SetCombination(chosen);
		vm.ExecuteSyncAll();

		var day = DateTime.Today.AddDays(4);
		Termin(900050, "P", day, 900, 30, "Kehrung Pichler");
		Termin(900051, "Q", day, 900, 30, "Kehrung Quester");
		vm.ExecuteSync();

		Assert.Equal("Kehrung Pichler", Assert.Single(Events(calendarP)).Summary);
		Assert.Empty(Events(calendarQ));
	}

	[Fact]
	public void SingleEventsGoToGoogleAndToTheAppointmentBook()
	{
		Staff("J", "Jandl", 900003);
		var day = DateTime.Today.AddDays(5);
		Termin(900020, "J", day, 800, 30, "Abnahme");
		var calendar = NewCalendar("Kalender Jandl");
		var (_, vm, _) = BehindLicenceCheck();
		Pair(vm, "J", calendar);
		// Lists the appointments not yet in the calendar; pushing the only entry empties that
		// list.
		vm.RefreshEvents();

		vm.UpdateGoogleTermin(Assert.Single(vm.WinchimTermine));

		Assert.Equal("Abnahme", Assert.Single(Events(calendar)).Summary);
		Assert.Empty(vm.WinchimTermine);

		var start = DateTime.SpecifyKind(day.AddHours(11), DateTimeKind.Local);
		Service().Events.Insert(new Event { Summary = "Beratung", Start = new EventDateTime { DateTime = start }, End = new EventDateTime { DateTime = start.AddMinutes(20) } }, calendar).Execute();
		vm.RefreshEvents();

		// The 20-minute event at 11:00 becomes an appointment from 1100 to 1120.
		vm.UpdateWinchimTermin(Assert.Single(vm.GoogleTermine, e => e.Bezeichnung == "Beratung"));

		var beratung = Assert.Single(Termine("J"), t => t.Bezeichnung == "Beratung");
		Assert.Equal(((short?)1100, (short?)1120), (beratung.Vonzeit, beratung.Biszeit));
	}
	[Fact]
	public void DeletedAppointmentRemovesItsEvent()
	{
		Staff("K", "Kofler", 900004);
		Termin(900040, "K", DateTime.Today.AddDays(2), 1300, 30, "Kontrolle");
		var calendar = NewCalendar("Kalender Kofler");
		var (_, vm, _) = BehindLicenceCheck();
		Pair(vm, "K", calendar);
		// The first sync creates the event, and the sync after the TERMIN row is deleted removes
		// it again.
		vm.ExecuteSync();
		Assert.Single(Events(calendar));

		Exec("DELETE FROM TERMIN WHERE ID=900040");
		vm.ExecuteSync();

		Assert.Empty(Events(calendar));
	}
}
