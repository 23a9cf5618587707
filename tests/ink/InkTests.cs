/*
 * Drives the collection module against a seeded firm and a separately started service process that
 * it reaches over HTTP. InkFixture loads the seed and starts the process, waits for its first
 * output line and publishes the address through INK_SERVICE_URL, which the engine reads. The "ink"
 * collection shares one fixture, so every test talks to the same process and sees the data earlier
 * tests sent. NewData builds a fresh controller and view model set to a firm and the current year,
 * and it collects the messages of change 40002. After a transfer, the tests read the stored
 * claims, debtors, customers and invoices back through the fixture's Get.
 */
using System.Diagnostics;
using INK.Controller;
using INK.Engine;
using INK.View;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json.Nodes;
using JALVORO.Config;
using LorleVel;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using Xunit;

namespace Tests;

/// <summary>
/// Loads ink_seed.sql (firm 31, two customers with overdue invoices) into the database of `./start.sh --services` and
/// starts the collection service stand-in (stubs/InkService) as its own process; the engine reaches it through the
/// INK_SERVICE_URL setting, the tests read what it keeps through its GET answers and its file folder.
/// </summary>
public class InkFixture : IDisposable
{
	private readonly Process service;
	/// <summary>
	/// The port is 5081 plus the process id modulo 1000, e.g. id 12345 gives 5081 + 345 = 5426, so
	/// test processes whose ids differ modulo 1000 do not compete for one port.
	/// </summary>
	public string Address { get; } = $"http://127.0.0.1:{5081 + Process.GetCurrentProcess().Id % 1000}/";
	public string Files { get; } = Path.Combine(Path.GetTempPath(), "inkstub-" + Guid.NewGuid().ToString("N"));

	public InkFixture()
	{
		Checkout.LoadSql("ink_seed.sql");
		var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InkServiceStub.exe");
		// The service runs under mono with the port and the file folder as arguments; stdin and
		// stdout are redirected so that its output can be read.
		service = Process.Start(new ProcessStartInfo("mono", $"{exe} {new Uri(Address).Port} {Files}") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
		// Blocks until the service has written its first line, so no test sends a request before
		// that.
		service!.StandardOutput.ReadLine();
		// The variable is set after the start, so every controller the tests build afterwards
		// sends to this process.
		Environment.SetEnvironmentVariable("INK_SERVICE_URL", Address);
	}

	/// <summary>What the stand-in keeps under kind/id ("claims", "debtors", "customers", "invoices").</summary>
	public JsonNode Get(string kind, string id)
	{
		using var http = new HttpClient();
		http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "test");
		// Blocks on the request with .Result and returns only the "data" property of the JSON
		// answer, or null if it is missing.
		return JsonNode.Parse(http.GetStringAsync(Address + "openapi/" + kind + "/" + id).Result)["data"];
	}

	public void Dispose()
	{
		service.Kill();
		service.Dispose();
	}
}

[CollectionDefinition("ink")]
public class InkCollection : ICollectionFixture<InkFixture>
{
}

[Collection("ink")]
public class InkTests(InkFixture fixture)
{
	private static DataModuleInk NewData(List<string> messages, out IInkStamm stamm)
	{
		var controller = new ControllerInk(new PlattformAdapterWinchim(), new ViewGeneratorINK());
		// Math.Abs lets both +40002 and -40002 count; the parameter text is stored, or null if
		// there is none.
		controller.OnNotifyChange += (s, e) => { if (Math.Abs(e.ChangeId) == 40002) messages.Add(e.Parameter?.ToString()); };
		// The master-data module comes from the controller's data provider; the PDF test uses it
		// to find the folder and file name of an invoice PDF.
		stamm = (IInkStamm)controller.DataProvider.GetDataModul("InkStamm");
		var data = (DataModuleInk)controller.GetViewModel(0);
		data.Firma = 31;
		data.Jahr = (short)DateTime.Today.Year;
		// NurMitPdf false keeps invoices without a PDF in the list, which the filter tests need.
		data.NurMitPdf = false;
		return data;
	}

	private static ConsentActivationResult AllGranted() => new()
	{
		TransferConsent = true, DebtorAuth = true, GeneralWarranty = true, AgbAccept = true, DseAcknowledge = true, EnrichmentNotice = true,
	};

	[Fact]
	public void OverdueInvoicesOfTheFirmAreLoadedWithTheFilters()
	{
		var data = NewData([], out _);
		// The list is read without a customer filter, so both seeded customers of firm 31 appear;
		// narrowing from and to K31-2 leaves its single invoice of 300.
		Assert.Equal(new[] { "K31-1", "K31-2" }, data.Rechnungen.Select(r => r.Kunde).OrderBy(k => k));
		data.VonKunde = "K31-2";
		data.BisKunde = "K31-2";
		Assert.Equal(300d, data.Rechnungen.Single().Rechnungsbetrag);
	}

	[Fact]
	public void HandingOverWithoutConsentActivationIsRefused()
	{
		var messages = new List<string>();
		var data = NewData(messages, out _);
		// Firm 32 has one invoice and no stored activation, so the transfer stops with the A.1
		// message and no claim id is set.
		data.Firma = 32;
		var rechnung = data.Rechnungen.Single();
		data.SyncToInk(rechnung);
		Assert.Contains("ICO-Connector für Firma 32 nicht aktiviert (A.1) – Übermittlung abgebrochen.", messages);
		Assert.Null(rechnung.Ico_claim_id);
	}

	[Fact]
	public void ConsentActivationIsKeptForTheFirm()
	{
		// The second call uses a new controller and data module, so the activation must come back
		// from storage and not from the first object.
		Assert.True(NewData([], out _).StoreActivation(AllGranted()));
		Assert.True(NewData([], out _).IsConnectorActivated());
	}

	[Fact]
	public void HandingOverTheCurrentAndAllInvoicesSendsDebtorClaimAndPdfAndStoresTheClaimIds()
	{
		var data = NewData([], out var stamm);
		var rechnung = data.Rechnungen.First(r => r.Kunde == "K31-1");
		Directory.CreateDirectory(stamm.PdfPath);
		File.WriteAllText(InkHelper.GetPdfFileName(stamm, rechnung), "%PDF-1.4 Rechnung " + rechnung.Renr);
		Assert.True(data.StoreActivation(AllGranted()));
		// EnsureIcoCustomer returns null when nothing went wrong; the warranties that follow are
		// stored with each invoice's due date.
		Assert.Null(data.EnsureIcoCustomer());

		Assert.True(data.StoreCaseWarranty(rechnung, rechnung.Faellig));
		data.SyncToInk(rechnung);
		// After the single transfer the filter is narrowed to K31-2, so the parameterless
		// SyncToInk sends only that customer's invoice.
		data.VonKunde = data.BisKunde = "K31-2";
		var alle = data.Rechnungen.Single();
		Assert.True(data.StoreBulkWarranty(alle, alle.Faellig));
		data.SyncToInk();

		// The claim is followed to its debtor, its customer and its first invoice on the service;
		// the invoice's file must hold the PDF written above.
		var claim = fixture.Get("claims", rechnung.Ico_claim_id);
		Assert.Equal("Berger", (string)fixture.Get("debtors", (string)claim["debtor_id"])["person"]["last_name"]);
		Assert.Equal("ATU11111111", (string)fixture.Get("customers", (string)claim["customer_id"])["uid"]);
		var invoice = fixture.Get("invoices", (string)claim["invoices"][0]);
		Assert.Equal(rechnung.Renr, (string)invoice["invoice_number"]);
		Assert.StartsWith("%PDF-1.4 Rechnung", File.ReadAllText((string)invoice["file"]));
		Assert.Equal("Hausbau GmbH", (string)fixture.Get("debtors", (string)fixture.Get("claims", alle.Ico_claim_id)["debtor_id"])["company"]["company_name"]);
		data.SyncToInk(rechnung);
		// A fresh data module reads the two invoices of firm 31 from the database and finds
		// Rechnungart C on both.
		Assert.Equal(new[] { "C", "C" }, NewData([], out _).Rechnungen.Select(r => r.Rechnungart));
	}

	[Fact]
	public void InDryRunModeNothingIsSent()
	{
		var messages = new List<string>();
		var data = NewData(messages, out _);
		// Two steps from the mode a new module starts in lead to DryRun, which the next line
		// checks.
		data.CycleTransferMode();
		data.CycleTransferMode();
		Assert.Equal(InkTransferMode.DryRun, data.TransferMode);
		data.Firma = 33;
		var rechnung = data.Rechnungen.Single();
		// Activation and warranty are stored for firm 33 first, so only the mode can explain the
		// missing claim id.
		Assert.True(data.StoreActivation(AllGranted()));
		Assert.True(data.StoreCaseWarranty(rechnung, rechnung.Faellig));
		data.SyncToInk(rechnung);
		Assert.Contains("DryRun aktiv – es wurde nichts gesendet und nichts gespeichert.", messages);
		Assert.Null(rechnung.Ico_claim_id);
	}
}
