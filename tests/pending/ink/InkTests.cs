using System.Diagnostics;
using System.Runtime.CompilerServices;
using INK.Controller;
using INK.Engine;
using INK.View;
using InkServiceStub;
using JALVORO.Config;
using LorleVel;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using Xunit;

namespace Tests;

/// <summary>
/// Loads ink_seed.sql (firm 31, two customers with overdue invoices) into the database of `./start.sh --services` and
/// starts the collection service stand-in, which the engine reaches through the INK_SERVICE_URL setting.
/// </summary>
public class InkFixture : IDisposable
{
	public InkStubServer Service { get; } = new(5081 + Process.GetCurrentProcess().Id % 1000);

	public InkFixture()
	{
		Load("ink_seed.sql");
		Environment.SetEnvironmentVariable("INK_SERVICE_URL", Service.Address);
	}

	private static void Load(string file, [CallerFilePath] string source = "")
	{
		var dir = Path.GetDirectoryName(source);
		var root = dir;
		while (root != null && !File.Exists(Path.Combine(root, "start.sh")))
			root = Path.GetDirectoryName(root);
		using var p = Process.Start(new ProcessStartInfo("bash", $"{root}/start.sh --load {dir}/{file}") { UseShellExecute = false });
		p!.WaitForExit();
		Assert.True(p.ExitCode == 0, "start.sh --load " + file + " failed");
	}

	public void Dispose() => Service.Dispose();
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
		controller.OnNotifyChange += (s, e) => { if (Math.Abs(e.ChangeId) == 40002) messages.Add(e.Parameter?.ToString()); };
		stamm = (IInkStamm)controller.DataProvider.GetDataModul("InkStamm");
		var data = (DataModuleInk)controller.GetViewModel(0);
		data.Firma = 31;
		data.Jahr = (short)DateTime.Today.Year;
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
		var rechnung = data.Rechnungen.First(r => r.Kunde == "K31-2");
		if (data.IsConnectorActivated())
			return; // the hand-over test of this run has activated the firm already
		data.SyncToInk(rechnung);
		Assert.Contains("ICO-Connector für Firma 31 nicht aktiviert (A.1) – Übermittlung abgebrochen.", messages);
		Assert.Null(rechnung.Ico_claim_id);
	}

	[Fact]
	public void HandingOverAnInvoiceSendsCustomerDebtorClaimAndPdfAndStoresTheClaimId()
	{
		var data = NewData([], out var stamm);
		var rechnung = data.Rechnungen.First(r => r.Kunde == "K31-1");
		Directory.CreateDirectory(stamm.PdfPath);
		File.WriteAllText(InkHelper.GetPdfFileName(stamm, rechnung), "%PDF-1.4 Rechnung " + rechnung.Renr);

		Assert.True(data.StoreActivation(AllGranted()));
		Assert.Null(data.EnsureIcoCustomer());
		Assert.True(data.StoreCaseWarranty(rechnung, rechnung.Faellig));
		data.SyncToInk(rechnung);

		var claim = Assert.Single(fixture.Service.Of("claim"), c => (string)c["id"] == rechnung.Ico_claim_id);
		var debtor = fixture.Service.Items["debtors/" + (string)claim["debtor_id"]];
		Assert.Equal("Berger", (string)debtor["person"]["last_name"]);
		Assert.Equal((string)claim["customer_id"], (string)Assert.Single(fixture.Service.Of("customer"), c => (string)c["uid"] == "ATU11111111")["id"]);
		var invoice = Assert.Single(fixture.Service.Of("invoice"), i => (string)i["claim_id"] == rechnung.Ico_claim_id);
		Assert.StartsWith("%PDF-1.4 Rechnung", File.ReadAllText((string)invoice["file"]));
		Assert.Equal("C", NewData([], out _).Rechnungen.First(r => r.Kunde == "K31-1").Rechnungart);
	}
}
