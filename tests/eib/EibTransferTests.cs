using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using EIB.Controller;
using EIB.Engine;
using EIB.View;
using JALVORO.Config;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using Xunit;

namespace Tests.Eib;

/// <summary>
/// A fresh e-invoice portal stand-in (stubs/EibPortal) on a free port of 127.0.0.1 with the login of firm 71, named to the
/// program by the setting EIB_ENDPOINT; the Explorer stand-in (stubs/Explorer) on PATH.
/// </summary>
public class EibPortal : IDisposable
{
	/// <summary>
	/// Delivered invoices land here in a folder per invoice, and the tests find that folder by the
	/// name the program writes to EIBMESSAGE.
	/// </summary>
	public readonly string Store = Path.Combine(Path.GetTempPath(), "eibportal-" + Guid.NewGuid().ToString("N"));
	private readonly Process portal;

	public EibPortal()
	{
		var stubs = Path.Combine(Checkout.Root, "stubs");
		portal = Process.Start(new ProcessStartInfo("python3", $"\"{stubs}/EibPortal/eib_portal.py\" --port 0 --user erbuser:geheim --store \"{Store}\"")
			{ UseShellExecute = false, RedirectStandardOutput = true });
		// Reading the first output line waits until the portal is up. The text from the first
		// "http" to the end becomes EIB_ENDPOINT; a line without it makes Substring(-1) throw in
		// the constructor.
		var ready = portal.StandardOutput.ReadLine();
		Environment.SetEnvironmentVariable("EIB_ENDPOINT", ready.Substring(ready.IndexOf("http")));
		// Both variables are process-wide and stay set after Dispose. Each new EibPortal
		// overwrites the endpoint and prepends the Explorer folder once more, with ":" as the
		// separator.
		Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(stubs + "/Explorer") + ":" + Environment.GetEnvironmentVariable("PATH"));
	}

	public void Dispose()
	{
		portal.Kill();
		portal.Dispose();
	}
}

/// <summary>
/// Needs the database of `./start.sh --services`; EibData.sql is loaded before each test and removed afterwards.
/// </summary>
public class EibTransferTests : IDisposable
{
	/// <summary>
	/// Field initializers run before the constructor body, so the portal is running and
	/// EIB_ENDPOINT is set before the SQL loads and before Start builds the controller.
	/// </summary>
	private readonly EibPortal portal = new();
	private readonly PlattformAdapterWinchim adapter = new();
	/// <summary>
	/// Every OnNotifyChange of the controller is recorded here by Start's handler; the Abbruch test
	/// searches it for the stop message.
	/// </summary>
	private readonly List<(int Id, object Parameter)> notices = [];
	private readonly ViewGeneratorEib view = new();
	private ControllerEib ctrl;
	private DataModuleEib data;

	public EibTransferTests()
	{
		// EibClean.sql runs ahead of EibData.sql as well as in Dispose, so a test also starts from
		// the same rows when an earlier run ended before its Dispose.
		Checkout.LoadSql("EibClean.sql");
		Checkout.LoadSql("EibData.sql");
	}

	public void Dispose()
	{
		portal.Dispose();
		Checkout.LoadSql("EibClean.sql");
		// Removes only the XML the tests produce: names holding the Italian sender prefix used by
		// the FatturaPA test, or "_" plus the current year plus "_00000".
		foreach (var file in Directory.GetFiles(Path.Combine(adapter.Configuration.DataPath, "EIB"), "*.xml"))
			if (file.Contains("IT01234567897_") || file.Contains("_" + DateTime.Today.Year + "_00000"))
				File.Delete(file);
	}

	/// <summary>The controller as Program.cs joins it; Land 0 makes the database Italian.</summary>
	private void Start(short firma, int land = 9)
	{
		// Land is set on the loader before the controller is built; all tests but the Italian one
		// keep the default 9.
		adapter.DevInfo.DbLoader.DbVersion.Land = land;
		ctrl = new ControllerEib(adapter, view);
		ctrl.OnNotifyChange += (_, e) => notices.Add((e.ChangeId, e.Parameter));
		data = (DataModuleEib)ctrl.GetViewModel(0);
		data.Firma = firma;
		data.Jahr = (short)DateTime.Today.Year;
		// With statuses 0 to 2, firm 71 lists 7101 to 7103; 7104 only appears once the filter test
		// adds status 3.
		data.LoadEibStatus.Add(0);
		data.LoadEibStatus.Add(1);
		data.LoadEibStatus.Add(2);
	}

	/// <summary>
	/// Reads RECHNUNG directly instead of the loaded list, so asserts see what SyncToEib wrote back
	/// to the database.
	/// </summary>
	private object Db(string column, int id) => adapter.DbConn.ExecuteScalar($"SELECT {column} FROM RECHNUNG WHERE ID={id}");

	/// <summary>
	/// Looks in the currently filtered list; First throws if the invoice is not in it.
	/// </summary>
	private RecordRechnung Rechnung(int id) => data.Rechnungen.First(r => r.Id == id);

	/// <summary>
	/// Joins ids in list order, such as "7101 7102 7103", so the filter asserts also check the
	/// order.
	/// </summary>
	private static string Ids(IEnumerable<RecordRechnung> list) => string.Join(" ", list.Select(r => r.Id));

	[Fact]
	public void FiltersSelectTheInvoicesOfStatusCustomerDateAndNumber()
	{
		Start(71);
		Assert.Equal("7101 7102 7103", Ids(data.Rechnungen));

		data.LoadEibStatus.Add(3);
		// Clear keeps the added status 3, since 7104 is still listed by the number filter further
		// down.
		data.Clear();
		data.VonKunde = data.BisKunde = "E7002";
		Assert.Equal("7102 7104", Ids(data.Rechnungen));

		data.Clear();
		data.VonDatum = DateTime.Today.AddDays(-9);
		data.BisDatum = DateTime.Today.AddDays(-5);
		Assert.Equal("7102 7103", Ids(data.Rechnungen));

		data.Clear();
		data.VonRechNr = 3;
		data.BisRechNr = 9;
		Assert.Equal("7103 7104", Ids(data.Rechnungen));
	}

	[Fact]
	public void AlleBuildsAndDeliversTheAustrianInvoicesAndWritesTheStatusBack()
	{
		Start(71);
		data.SendImmediately = true;
		Assert.Equal(3, data.Rechnungen.Count);

		data.SyncToEib();

		// Across these tests, 4 pairs with a delivered invoice and UEBERNOMMEN "J", 1 with a
		// missing mandatory field, 2 with a failed login or missing attachment, 3 with an invoice
		// processed without immediate sending, and 0 with one left untouched.
		Assert.Equal(4, Convert.ToInt32(Db("EIBSTATUS", 7101)));
		Assert.Equal("J", Db("UEBERNOMMEN", 7101));
		Assert.Equal(1, Convert.ToInt32(Db("EIBSTATUS", 7103)));
		Assert.Equal("Pflichtfeld fehlt: Auftragsreferenz des Kunden", Db("EIBMESSAGE", 7103));
		var xml = XDocument.Load(Path.Combine(portal.Store, (string)Db("EIBMESSAGE", 7101), "invoice.xml"));
		XNamespace eb = "http://www.ebinterface.at/schema/6p1/";
		Assert.Equal(DateTime.Today.Year + "/000001", xml.Root.Element(eb + "InvoiceNumber").Value);
		Assert.Equal("ATU76543219", xml.Root.Element(eb + "Biller").Element(eb + "VATIdentificationNumber").Value);
		Assert.Equal("123456", xml.Root.Element(eb + "Biller").Element(eb + "InvoiceRecipientsBillerID").Value);
		Assert.Equal("4500123456", xml.Descendants(eb + "OrderID").First().Value);
		Assert.Equal(new[] { "1", "2" }, xml.Descendants(eb + "OrderPositionNumber").Select(e => e.Value));
		Assert.Equal(new[] { "S:20:18", "AA:10:4" }, xml.Root.Element(eb + "Tax").Elements().Select(t =>
			t.Element(eb + "TaxPercent").Attribute("TaxCategoryCode").Value + ":" + t.Element(eb + "TaxPercent").Value + ":" + t.Element(eb + "TaxAmount").Value));
		Assert.Equal("152", xml.Root.Element(eb + "PayableAmount").Value);
		Assert.Equal("AT611904300234573201", xml.Descendants(eb + "IBAN").Single().Value);
		var schemas = new XmlSchemaSet();
		// The schema sits beside the checkout root. Only 7101 and 7102 are validated because 7103
		// was rejected above, and Validate with a null handler throws on the first schema error.
		schemas.Add(null, Checkout.Root + "/../shared/schemas/ebinterface-6.1.xsd");
		foreach (var id in new[] { 7101, 7102 })
			XDocument.Load(Path.Combine(portal.Store, (string)Db("EIBMESSAGE", id), "invoice.xml")).Validate(schemas, null);
	}

	[Fact]
	public void ItalianInvoicesAreBuiltAsFatturaPAWithTheFirmsRunningNumber()
	{
		Start(72, land: 0);
		Assert.Equal(3, data.Rechnungen.Count);

		data.SyncToEib();

		Assert.Equal(3, Convert.ToInt32(Db("EIBSTATUS", 7201)));
		// For Italian invoices EIBMESSAGE holds the firm's five-digit running number, which also
		// appears in the file name and in ProgressivoInvio.
		Assert.Equal("00001", Db("EIBMESSAGE", 7201));
		Assert.Equal("Pflichtfeld fehlt: Partita IVA oder Codice fiscale des Kunden", Db("EIBMESSAGE", 7203));
		var dir = Path.Combine(adapter.Configuration.DataPath, "EIB");
		var first = XDocument.Load(Path.Combine(dir, "IT01234567897_00001.xml"));
		var second = XDocument.Load(Path.Combine(dir, "IT01234567897_00002.xml"));
		// IdCodice and CodiceFiscale are taken from inside CessionarioCommittente, because in
		// FatturaPA these names also occur for other parties earlier in the document, where V
		// would stop.
		string V(XDocument d, string name) => d.Descendants(name).First().Value;
		Assert.Equal("http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2", first.Root.Name.NamespaceName);
		Assert.Equal(new[] { "00001", "ABC1234", "09876543217", "122.00", "22.00", "100.00" },
			new[] { "ProgressivoInvio", "CodiceDestinatario", "IdCodice", "ImportoTotaleDocumento", "AliquotaIVA", "ImponibileImporto" }
				.Select(n => n == "IdCodice" ? first.Descendants("CessionarioCommittente").Descendants(n).First().Value : V(first, n)));
		// The second customer has no code, so the asserts expect "0000000" together with a PEC
		// address and a personal tax code.
		Assert.Equal(new[] { "0000000", "mario.rossi@pec.test", "RSSMRA80A01A952X", "Mario" },
			new[] { "CodiceDestinatario", "PECDestinatario", "CodiceFiscale", "Nome" }
				.Select(n => n == "CodiceFiscale" ? second.Descendants("CessionarioCommittente").Descendants(n).First().Value : V(second, n)));
	}

	[Fact]
	public void SettingsStoreThePortalLoginTheSenderUses()
	{
		Start(71);
		data.SendImmediately = true;
		void Settings(string user, string password)
		{
			// The window may not leave its context on the test thread: under Mono the portal call waits for a completion
			// posted to it, while that thread is blocked in the call.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			using var form = (Form)view.CreateView(ctrl, ControllerEib.SETTINGS);
			form.Show();
			((ComboBox)form.Controls.Find("cbFirma", true)[0]).SelectedItem = "71";
			form.Controls.Find("tbAt1", true)[0].Text = user;
			form.Controls.Find("tbAt2", true)[0].Text = password;
			((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();
			// If anything above throws, AutoInstall stays false for the rest of this thread.
			WindowsFormsSynchronizationContext.AutoInstall = true;
		}

		// The same controller first gets a wrong password, then the right one. Status 2 followed
		// by 4 shows each SyncToEib call uses the login stored by the settings form.
		Settings("erbuser", "falsch");
		data.SyncToEib(Rechnung(7101));
		Assert.Equal(2, Convert.ToInt32(Db("EIBSTATUS", 7101)));
		Assert.Equal("Anmeldung am Rechnungsportal fehlgeschlagen: Benutzer und Passwort prüfen", Db("EIBMESSAGE", 7101));

		Settings("erbuser", "geheim");
		data.SyncToEib(Rechnung(7101));
		Assert.Equal(4, Convert.ToInt32(Db("EIBSTATUS", 7101)));
	}

	[Fact]
	public void SettingsStoreAnEmailChangedAlone()
	{
		Start(71);
		using var form = (Form)view.CreateView(ctrl, ControllerEib.SETTINGS);
		form.Show();
		((ComboBox)form.Controls.Find("cbFirma", true)[0]).SelectedItem = "71";
		form.Controls.Find("tbEmail", true)[0].Text = "buero@alpen.test";
		((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();

		// Only the email field was edited, and it must still reach PERSON 7021.
		Assert.Equal("buero@alpen.test", adapter.DbConn.ExecuteScalar("SELECT EMAIL FROM PERSON WHERE ID=7021"));
	}

	[Fact]
	public void LinkedFileIsDeliveredWithTheInvoiceAndARemovedOneIsMissed()
	{
		Start(71);
		data.SendImmediately = true;
		data.AttachmentRequired = true;
		// The file sits next to the portal's store with a unique name and holds only a PDF header
		// line; nothing deletes it afterwards.
		var pdf = Path.Combine(portal.Store, "..", "Lageplan-" + Guid.NewGuid().ToString("N") + ".pdf");
		File.WriteAllText(pdf, "%PDF-1.4");

		Rechnung(7101).AddAttachment(new FileInfo(pdf));
		data.SyncToEib(Rechnung(7101));
		Rechnung(7102).AddAttachment(new FileInfo(pdf));
		// DeleteAttachment takes the bare file name, not the path used to add it.
		Rechnung(7102).DeleteAttachment(Path.GetFileName(pdf));
		data.SyncToEib(Rechnung(7102));

		Assert.True(File.Exists(Path.Combine(portal.Store, (string)Db("EIBMESSAGE", 7101), Path.GetFileName(pdf))));
		Assert.Equal(2, Convert.ToInt32(Db("EIBSTATUS", 7102)));
		// With AttachmentRequired set, the removed attachment turns into status 2 and this message
		// instead of a delivery.
		Assert.Equal("Kein PDF-Anhang zur Rechnung vorhanden", Db("EIBMESSAGE", 7102));
	}

	[Fact]
	public void AbbruchStopsTheRunAfterTheCurrentInvoice()
	{
		Start(71);
		Assert.Equal(3, data.Rechnungen.Count);
		// This handler is added after the one in Start and asks to stop at the first
		// current-number change. 7101 still finishes at 3, without immediate sending, while 7102
		// stays 0.
		ctrl.OnNotifyChange += (_, e) => { if (e.ChangeId == (int)EDataProviderEvents.CHANGED_CURRENTNUM) data.StopSync(); };

		data.SyncToEib();

		Assert.Equal(3, Convert.ToInt32(Db("EIBSTATUS", 7101)));
		Assert.Equal(0, Convert.ToInt32(Db("EIBSTATUS", 7102)));
		Assert.Contains(notices, n => "Abbruch durch den Benutzer".Equals(n.Parameter));
		Assert.False(data.Running);
	}
}
