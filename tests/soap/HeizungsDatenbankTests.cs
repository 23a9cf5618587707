using System.Data;
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using JALVORO.Config;
using LorleVel;
using MeldaVex.DBConnection;
using QuaneNo.Records.Anlage.EntityEnhanced;
using SOLRITO.Controller;
using SOLRITO.Engine;
using SOLRITO.Engine.SolritoClients;
using SOLRITO.View;
using Xunit;

namespace Tests;

/// <summary>
/// The regional heating databases' stand-in (stubs/HeizungsDatenbank/hdb_service.py) on a free port of 127.0.0.1,
/// with the user of firm 31 (soap_seed.sql) and its own state folder; the clients reach it through SOLRITO_SERVICE_URL.
/// </summary>
public sealed class HdbService : IDisposable
{
	private readonly string dir = Path.Combine(Path.GetTempPath(), "hdb-" + Guid.NewGuid().ToString("N"));
	private readonly Process process;

	public HdbService()
	{
		var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
		listener.Start();
		var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		Environment.SetEnvironmentVariable("SOLRITO_SERVICE_URL", $"http://127.0.0.1:{port}/");
		var script = Path.Combine(Checkout.Root, "stubs", "HeizungsDatenbank", "hdb_service.py");
		process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" --port {port} --dir \"{dir}\" --user mitte:geheim:611 --user west:geheim:612") { UseShellExecute = false })!;
		for (var i = 0; i < 50; i++, Thread.Sleep(100))
			try { using var c = new TcpClient("127.0.0.1", port); return; }
			catch (SocketException) { }
	}

	/// <summary>A file of the service's state for a host, e.g. ("noe.anlagendatenbank.net", "anlagen/3000-0101.xml").</summary>
	public string File(string host, string name) => Path.Combine(dir, host, name);

	public void Put(string host, string name, string xml)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(File(host, name))!);
		System.IO.File.WriteAllText(File(host, name), xml);
	}

	public void Clear()
	{
		if (Directory.Exists(dir))
			Directory.Delete(dir, true);
	}

	public void Dispose()
	{
		process.Kill();
		Clear();
	}
}

[CollectionDefinition("hdb")]
public class HdbCollection : ICollectionFixture<HdbService>
{
}

/// <summary>
/// The jobs of SyncToSolrito against the regional heating databases (their stand-in), on firm 31 of soap_seed.sql.
/// Without a licence file the module stops its public jobs at the licence check; the tests start behind it: they run
/// the module's own steps those jobs run after the check (ConnectToSolrito, SyncAnlageAsync, the change list).
/// </summary>
[Collection("hdb")]
public class HeizungsDatenbankTests
{
	private readonly HdbService service;

	public HeizungsDatenbankTests(HdbService service)
	{
		this.service = service;
		service.Clear();
		Checkout.LoadSql("soap_seed.sql");
	}

	/// <summary>The sync module of firm 31 in a region, the firm's password stored as that region's client reads it.</summary>
	private static DataModuleSolrito Data(TypSOLRITO land, ControllerBase.NotifyChangeEventHandler notify = null, string password = "geheim")
	{
		var pa = new PlattformAdapterWinchim();
		pa.DevInfo.DbLoader.DbVersion.Land = (int)land;
		var key = (string)(land == TypSOLRITO.Steiermark ? typeof(HclStmk) : typeof(HclNoe)).GetField("KO_PWLICENCE", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
		var cmd = new SqlCommand("UPDATE FIRMA SET HDBPASSWORT=@P WHERE BEZEICHNUNG IN (31, 32)");
		cmd.Parameters.Add(new SqlParameterData("@P", DbType.String, new MeldaVex.GZip.CryptoService(key).Encrypt(password)));
		Assert.True(pa.DbConn.QuickExecuteCommand(cmd));
		var controller = new ControllerSOLRITO(pa, new ViewGeneratorSOLRITO());
		if (notify != null)
			controller.OnNotifyChange += notify;
		var data = (DataModuleSolrito)controller.GetViewModel(0);
		data.GisCheckState = DataModuleSolrito.GisCheckStateType.Beide;
		data.Firma = 31;
		Assert.True((bool)Behind(data, "ConnectToSolrito", data.SyncMode));
		return data;
	}

	private static object Behind(DataModuleSolrito data, string method, params object[] args) =>
		typeof(DataModuleSolrito).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(data, args);

	private static Task Sync(DataModuleSolrito data, RecordKessel kessel) => (Task)Behind(data, "SyncAnlageAsync", kessel);

	private static SolritoBase Client(DataModuleSolrito data) => (SolritoBase)typeof(DataModuleSolrito).GetField("solrito", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(data);

	private static readonly PlattformAdapterWinchim Db = new();

	/// <summary>One value as stored now.</summary>
	private static string Stored(string select, string anlnr)
	{
		var table = new TableDescription("X") { SqlSelect = select, Parameters = { new SqlParameterData("@Anlnr", DbType.String, anlnr) } };
		return Db.DbConn.ExecuteScalar(table)?.ToString().Trim();
	}

	private static string Status(string anlnr) => Stored("SELECT HDBSTATUS || ' ' || COALESCE(HDBERRMESS, '') FROM FEUERSTAETTE WHERE ANLNR=@Anlnr", anlnr);

	[Theory]
	[InlineData(TypSOLRITO.Niederoesterreich, "noe.anlagendatenbank.net")]
	[InlineData(TypSOLRITO.Salzburg, "sbg.heizungsdatenbank.net")]
	[InlineData(TypSOLRITO.Steiermark, "stmk.heizungsdatenbank.net")]
	[InlineData(TypSOLRITO.Oberoesterreich, "ooe.anlagendatenbank.net")]
	public async Task TheCurrentBoilerAndThenAllGoToTheRegionsDatabaseAndTheirStatesAreWrittenBack(TypSOLRITO land, string host)
	{
		// Oberösterreich's database is only searched (its API: anlage, adresse, agwr); its register knows 3000-0101.
		service.Put("ooe.anlagendatenbank.net", "anlagen/3000-0101.xml", "<eintrag><anlage><anlagennummer>3000-0101</anlagennummer><brennstoff>gasfoermig</brennstoff><status>1</status>" +
			"<standort><plz>3100</plz><ort>St. Poelten</ort><strasse>Rathausplatz</strasse><hausnummer>1</hausnummer></standort><kehrgebiet>611</kehrgebiet></anlage></eintrag>");
		var data = Data(land);
		var current = data.KesselListe(data.GisCheckState).Single(k => k.Anlnr == "3000-0101");

		await Sync(data, current);                                          // "Aktuellen Datensatz"
		foreach (var kessel in data.KesselListe(data.GisCheckState).Where(k => k != current))
			await Sync(data, kessel);                                       // "Alle"

		if (land == TypSOLRITO.Oberoesterreich)
		{
			// Found there, the boiler is to be taken over, but that database gives no data sheets: the engine's error.
			Assert.Equal("2 FEHLER (Abgleich): Fehler beim Abrufen des Anlagendatenblatts!", Status("3000-0101"));
			return;
		}
		Assert.Equal("3", Status("3000-0101"));
		Assert.Equal("3", Status("3000-0102"));
		// the measurement's state and the service's report (the boiler keeps the link to its latest one)
		var bericht = $"{Environment.GetEnvironmentVariable("SOLRITO_SERVICE_URL")}{host}/anlage/3000-0101/abgasmessung/1";
		Assert.Equal($"3 Pruefbericht_3000-0101_1.pdf {bericht} {bericht}", Stored("SELECT E.HDBSTATUS || ' ' || E.FREI14 || ' ' || E.FREI15 || ' ' || F.FREI15 FROM EMISSION E " +
			"JOIN FEUERSTAETTE F ON E.OBJEKT=F.OBJEKT AND E.FEUERSTAETTE=F.BEZEICHNUNG WHERE F.ANLNR=@Anlnr", "3000-0101"));
		var eintrag = System.Xml.Linq.XElement.Load(service.File(host, "anlagen/3000-0101.xml"));
		Assert.Equal("Vaillant ecoTEC plus", (string)eintrag.Element("anlagedatenblatt")!.Element("heizkessel")!.Element("fabrikat"));
		Assert.Equal("Karl Pruefer", (string)eintrag.Element("abgasmessung")!.Element("prueforgan"));
		// A new boiler gets its number from the service (Niederösterreich lists only boilers that have one).
		if (land != TypSOLRITO.Niederoesterreich)
			Assert.Equal("3", Status("3100-0001"));
	}

	[Fact]
	public async Task ChangesAreListedWrittenBackAndRemoved()
	{
		// Changed by someone else: the owner of 3000-0101 and its data sheet; 3000-0199 is not a boiler of ours.
		service.Put("noe.anlagendatenbank.net", "anlagen/3000-0101.xml", "<eintrag><anlage><kehrgebiet>611</kehrgebiet><anlagennummer>3000-0101</anlagennummer><brennstoff>gasfoermig</brennstoff><status>1</status>" +
			"<standort><giscode>30201-12-3</giscode><plz>3100</plz><ort>St. Poelten</ort><strasse>Rathausplatz</strasse><hausnummer>1</hausnummer>" +
			"<eigentuemer><vorname>Anna</vorname><nachname>Huber-Lang</nachname><plz>3100</plz><ort>St. Poelten</ort><strasse>Rathausplatz</strasse><hausnummer>1</hausnummer></eigentuemer></standort></anlage>" +
			"<anlagedatenblatt><anlagennummer>3000-0101</anlagennummer><stand>2026-12-01</stand><heizkessel><fabrikat>Vaillant ecoTEC exclusive</fabrikat><art>brennwert</art>" +
			"<nennwaermeleistung>26</nennwaermeleistung><baujahr>2021</baujahr></heizkessel><brennergetrennt>false</brennergetrennt></anlagedatenblatt></eintrag>");
		service.Put("noe.anlagendatenbank.net", "anlagen/3000-0199.xml", "<eintrag><anlage><kehrgebiet>611</kehrgebiet><anlagennummer>3000-0199</anlagennummer><brennstoff>fest</brennstoff><status>1</status>" +
			"<standort><plz>3100</plz><ort>St. Poelten</ort><strasse>Linzer Strasse</strasse><hausnummer>9</hausnummer></standort></anlage></eintrag>");
		var data = Data(TypSOLRITO.Niederoesterreich);
		var client = Client(data);

		// "Liste laden" (GetChangesAsync behind its licence check): without GIS code, then all changes since 2000
		var nogis = await client.GetChanges(true, new DateTime(2000, 1, 1), 0, null, null, null);
		Assert.Equal(new[] { "3000-0199" }, nogis.Select(c => c.Anlagennummer));
		var changes = await client.GetChanges(false, new DateTime(2000, 1, 1), 0, null, null, null);
		typeof(DataModuleSolrito).GetField("changes", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(data, changes);
		await (Task)Behind(data, "LoadKesselToChanges", changes, true);
		var list = data.GetChangeList(true, true, false, true);
		Assert.Equal(new[] { "3000-0101", "3000-0199" }, list.Select(c => c.Anlagennummer).OrderBy(n => n));

		foreach (var change in list)                                        // one, then each of "Alle"
			await data.WriteBackSingle(change);
		Assert.Equal("Huber-Lang", Stored("SELECT P.NAME1 FROM FEUERSTAETTE F JOIN PERSON P ON P.ID=F.EIGENTUEMERID WHERE F.ANLNR=@Anlnr", "3000-0101"));
		Assert.Equal("Vaillant|ecoTEC exclusive|2021", Stored("SELECT KESSELHERSTELLER || '|' || W_TYPE || '|' || W_BAUJAHR FROM FEUERSTAETTE WHERE ANLNR=@Anlnr", "3000-0101"));
		var fremd = list.Single(c => c.Anlagennummer == "3000-0199");
		Assert.Equal("Anlagennummer nicht in Winchim definiert", fremd.ErrorMess);

		data.RemoveItem(fremd);                                             // "Auswahl entfernen"
		Assert.Equal(new[] { "3000-0101" }, data.GetChangeList(true, true, true, true).Select(c => c.Anlagennummer));
	}

	[Theory]
	[InlineData(TypSOLRITO.Salzburg)]
	[InlineData(TypSOLRITO.Steiermark)]
	public async Task AfterChoosingAnotherFirmOfTheRegionItsBoilersGoToTheDatabase(TypSOLRITO land)
	{
		var data = Data(land);                                              // firm 31 is logged in
		data.Firma = 32;                                                    // the firm box
		Assert.True((bool)Behind(data, "ConnectToSolrito", data.SyncMode));

		await Sync(data, data.KesselListe(data.GisCheckState).Single());

		Assert.Equal("3", Status("3000-0105"));
	}

	[Fact]
	public async Task ADataSheetWrittenBackKeepsMakerTypeAndTheSeparateBurner()
	{
		// Changed by someone else: a Ferroli boiler with a separate burner whose make could not be determined, no fuels given.
		service.Put("stmk.heizungsdatenbank.net", "anlagen/3000-0101.xml", "<eintrag><anlage><kehrgebiet>611</kehrgebiet><anlagennummer>3000-0101</anlagennummer><brennstoff>gasfoermig</brennstoff><status>1</status>" +
			"<standort><plz>3100</plz><ort>St. Poelten</ort><strasse>Rathausplatz</strasse><hausnummer>1</hausnummer></standort></anlage>" +
			"<anlagedatenblatt><anlagennummer>3000-0101</anlagennummer><stand>2026-12-01</stand><heizkessel><fabrikat>Ferroli Divatop</fabrikat><art>standardkessel</art><baujahr>1998</baujahr></heizkessel>" +
			"<brennergetrennt>true</brennergetrennt><brenner><art>geblaese</art><fabrikatnichtfeststellbar>true</fabrikatnichtfeststellbar><baujahr>1998</baujahr></brenner></anlagedatenblatt></eintrag>");
		var data = Data(TypSOLRITO.Steiermark);
		var changes = await Client(data).GetChanges(false, new DateTime(2000, 1, 1), 0, null, null, null);
		typeof(DataModuleSolrito).GetField("changes", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(data, changes);
		await (Task)Behind(data, "LoadKesselToChanges", changes, true);

		await data.WriteBackSingle(data.GetChangeList(true, true, false, true).Single());

		Assert.Equal("Ferroli|Divatop|G|1998", Stored("SELECT KESSELHERSTELLER || '|' || W_TYPE || '|' || BRENNERTYP || '|' || V_BAUJAHR FROM FEUERSTAETTE WHERE ANLNR=@Anlnr", "3000-0101"));
	}

	[Fact]
	public async Task ABoilerWithHotWaterPreparationGoesToTheDatabaseWithItAndItsSolarSystem()
	{
		var cmd = new SqlCommand("UPDATE FEUERSTAETTE SET STRINGFELD=@S WHERE ANLNR='3000-0101'");
		cmd.Parameters.Add(new SqlParameterData("@S", DbType.String, "Warmwasserbereitung:\tJ\r\nWarmwasser:\tSolaranlage\r\n"));
		Assert.True(Db.DbConn.QuickExecuteCommand(cmd));
		var data = Data(TypSOLRITO.Niederoesterreich);

		await Sync(data, data.KesselListe(data.GisCheckState).Single(k => k.Anlnr == "3000-0101"));

		// what the database answers when the data sheet is read again (the read maps true to "J" and the solar system to "Solaranlage")
		var heizkessel = System.Xml.Linq.XElement.Load(service.File("noe.anlagendatenbank.net", "anlagen/3000-0101.xml")).Element("anlagedatenblatt")!.Element("heizkessel")!;
		Assert.Equal("true", (string)heizkessel.Element("warmwasserbereitung"));
		Assert.Equal("true", (string)heizkessel.Element("warmwasserbereitungsanlagen")?.Element("thermischesolaranlage"));
	}

	[Fact]
	public async Task TheFirmIsNamedAndTheResidentChosenFromTheDatabaseInTheAddressCheckIsWrittenAndLinked()
	{
		// Someone else entered who disposes of 3000-0101 (the location is ours): the address check opens.
		service.Put("noe.anlagendatenbank.net", "anlagen/3000-0101.xml", "<eintrag><anlage><kehrgebiet>611</kehrgebiet><anlagennummer>3000-0101</anlagennummer><brennstoff>gasfoermig</brennstoff><status>1</status>" +
			"<standort><plz>3100</plz><ort>St. Poelten</ort><strasse>Rathausplatz</strasse><hausnummer>1</hausnummer><verfuegungsberechtigter><vorname>Maria</vorname><nachname>Lang</nachname>" +
			"<plz>3100</plz><ort>St. Poelten</ort><strasse>Linzer Strasse</strasse><hausnummer>12b</hausnummer><aktualisierung><name>Gemeinde</name><rolle>Behoerde</rolle>" +
			"<zeitpunkt>2026-01-02T10:00:00</zeitpunkt></aktualisierung></verfuegungsberechtigter></standort></anlage></eintrag>");
		var data = Data(TypSOLRITO.Niederoesterreich);
		// the firm's name and address from its access data (the MIS header, the data sheets' remarks)
		var zugang = (RalbeDor.Zugangsdaten)typeof(SolritoGizmo).GetProperty("CurrentlyConnected", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(Client(data));
		Assert.StartsWith("MIS;611;Rauchfangkehrer Mitte;", HclItalien.CreateHeader(zugang));
		Assert.Equal("Rathausplatz 2", zugang.Adresse);

		// The dialog comes up on the thread the sync's awaits reach it on: no context of that thread may take the rest of the sync.
		WindowsFormsSynchronizationContext.AutoInstall = false;
		var sync = Sync(data, data.KesselListe(data.GisCheckState).Single(k => k.Anlnr == "3000-0101"));
		Form dialog;
		while ((dialog = Application.OpenForms.OfType<FormAdressCheck>().FirstOrDefault(f => f.Visible)) == null && !sync.IsCompleted)
			await Task.Delay(100);
		dialog?.Invoke(new Action(() => ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick()));  // "Adresse ist korrekt" (database)
		await sync;
		WindowsFormsSynchronizationContext.AutoInstall = true;

		Assert.Equal("Lang 12 b", Stored("SELECT P.NAME1 || ' ' || P.HNR || ' ' || P.HNRTXT FROM FEUERSTAETTE F JOIN OBJEKT O ON O.NUMMER=F.OBJEKT " +
			"JOIN PERSON P ON P.ID=O.BEWOHNER WHERE F.ANLNR=@Anlnr", "3000-0101"));
	}

	[Fact]
	public async Task ARecordTheServiceRejectsShowsItsErrorText()
	{
		var messages = new List<string>();
		var data = Data(TypSOLRITO.Steiermark, (s, e) =>
		{
			if (e.ChangeId == (int)NotificationObserver.UpdateText && e.Parameter is SolritoSyncState state)
				messages.AddRange(new[] { state.Message, state.SolritoMessage, state.SolritoDetails });
		});
		var kessel = data.KesselListe(data.GisCheckState).Single(k => k.Anlnr == "3000-0104");  // its resident has no house number

		await Sync(data, kessel);

		Assert.Equal("2 Anlagendaten unvollständig: es fehlt standort/hausnummer", Status("3000-0104"));
		Assert.Contains("Anlagendaten unvollständig: ", messages);
		Assert.Contains("es fehlt standort/hausnummer", messages);
		Assert.False(File.Exists(service.File("stmk.heizungsdatenbank.net", "anlagen/3000-0104.xml")));
	}

	[Fact]
	public async Task ARefusedLoginEndsTheRun()
	{
		var data = Data(TypSOLRITO.Salzburg, password: "falsch");
		var kessel = data.KesselListe(data.GisCheckState).First(k => k.Anlnr == "3000-0101");

		await Sync(data, kessel);

		Assert.True(Client(data).StopProcessing);                           // "Alle" ends with "Abbruch!"
		Assert.StartsWith("2 FEHLER(Feuerstaette laden): ", Status("3000-0101"));
	}
}
