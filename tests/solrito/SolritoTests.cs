/*
 * Runs DataModuleSolrito against firms 21 and 22, which solrito_seed.sql writes into the services'
 * database. The seed is loaded once by the SolritoDb collection fixture, and every test class here
 * shares it. Each test builds a ControllerSOLRITO and takes view model 0 as the sync module. Tests
 * that open a modal dialog register a Dialogs.WhenShown handler before the call that shows it,
 * because a modal dialog blocks that call until it closes. The tests cover the boiler list, the
 * address and AGWR dialogs, the CSV client and the region menu.
 */
using JALVORO.Config;
using QuaneNo.Records.Anlage.EntityEnhanced;
using SOLRITO.Controller;
using SOLRITO.Engine;
using SOLRITO.Engine.SolritoClients;
using SOLRITO.View;
using Xunit;

namespace Tests;

/// <summary>Loads solrito_seed.sql (firms 21 and 22 with boilers and measurements) into the database of `./start.sh --services`.</summary>
[CollectionDefinition("solrito")]
public class SolritoCollection : ICollectionFixture<SolritoDb>
{
}

public class SolritoDb
{
	/// <summary>
	/// xUnit creates this fixture once for the whole "solrito" collection, so the seed is loaded
	/// once and not per test; tests in one collection do not run in parallel.
	/// </summary>
	public SolritoDb() => Checkout.LoadSql("solrito_seed.sql");
}

[Collection("solrito")]
public class SolritoTests
{
	/// <summary>
	/// Hands back the controller as well, for tests that need it; the module is only reachable
	/// through controller.GetViewModel(0).
	/// </summary>
	private static DataModuleSolrito NewData(out ControllerSOLRITO controller)
	{
		controller = new ControllerSOLRITO(new PlattformAdapterWinchim(), new ViewGeneratorSOLRITO());
		return (DataModuleSolrito)controller.GetViewModel(0);
	}

	[Fact]
	public void BoilerListOfAFirmLoadsItsBoilersWithTheirMeasurements()
	{
		var data = NewData(out _);
		data.GisCheckState = DataModuleSolrito.GisCheckStateType.Beide;
		// Choosing the firm is what decides which boilers the module loads; the seed gives firm 21
		// object S21-001 with boilers 1 and 2.
		data.Firma = 21;
		var kessel = data.KesselListe(DataModuleSolrito.GisCheckStateType.Beide);
		// Each boiler is keyed as Objekt + "/" + Bezeichnung and sorted, so the result does not
		// depend on load order; for example object S21-001 and boiler 2 give "S21-001/2".
		Assert.Equal(new[] { "S21-001/1", "S21-001/2" }, kessel.Select(k => k.Objekt + "/" + k.Bezeichnung).OrderBy(s => s));
		Assert.Equal("Huber", kessel[0].Bewohner.Name1);
		Assert.Single(kessel.First(k => k.Bezeichnung == "2").Messungen);
	}
}

[Collection("solrito")]
public class SolritoDialogTests
{
	/// <summary>
	/// Only GetState carries anything: it returns the state passed in, while registering and
	/// removing observers do nothing.
	/// </summary>
	private sealed class Publisher(SolritoSyncState state) : LorleVel.IPublisher
	{
		public void RegisterObserver(LorleVel.IObserver observer) { }
		public void RemoveObserver(LorleVel.IObserver observer) { }
		public object GetState() => state;
	}

	/// <summary>Clicks the named button of the modal dialog as soon as it is shown.</summary>
	private static void ClickWhenShown(string button) =>
		Dialogs.WhenShown(f => f.Modal && f.Controls.Find(button, true).FirstOrDefault() is System.Windows.Forms.Button,
			f => ((System.Windows.Forms.Button)f.Controls.Find(button, true)[0]).PerformClick());

	/// <summary>
	/// Firm 21's boiler "1" comes from data.Kessel, which the module fills once the firm is set.
	/// </summary>
	private static (DataModuleSolrito, RecordKessel) Boiler()
	{
		var controller = new ControllerSOLRITO(new PlattformAdapterWinchim(), new ViewGeneratorSOLRITO());
		var data = (DataModuleSolrito)controller.GetViewModel(0);
		data.GisCheckState = DataModuleSolrito.GisCheckStateType.Beide;
		data.Firma = 21;
		return (data, data.Kessel.First(k => k.Bezeichnung == "1"));
	}

	[Fact]
	public void OwnerDifferingInTheHeatingDatabaseOpensTheAddressCheckWhichTakesTheirAddress()
	{
		var (data, kessel) = Boiler();
		var eigentuemer = new SOLRITO.Engine.ServiceRefNoe.kontaktType
		{
			nachname = "Huber-Lang", vorname = "Anna", strasse = "Herrengasse", hausnummer = "12", plz = "8010", ort = "Graz",
			aktualisierung = new SOLRITO.Engine.ServiceRefNoe.kontaktTypeAktualisierung { name = "Gemeinde", rolle = "Behoerde", zeitpunkt = DateTime.Now },
		};
		// Abweichung_Daten with the owner placed in GisAdress.eigentuemer is the state that opens
		// the address check.
		var state = new SolritoSyncState { MessId = Endpunkt.Abweichung_Daten, Message = "Eigentümer", Kessel = kessel,
			GisAdress = new SOLRITO.Engine.ServiceRefNoe.standortType { eigentuemer = eigentuemer } };

		// This must come before NotifyStateChange, since the modal dialog blocks that call until
		// the button is clicked.
		ClickWhenShown("btnOk");
		data.NotifyStateChange(new Publisher(state));

		Assert.Equal(SOLRITO.Engine.SolritoClients.SolritoSyncResult.ChangeAdress, data.SyncState.Ok);
		// Confirming copies the database's owner into the boiler's Verfueger and sets Updated on
		// it.
		Assert.Equal("Huber-Lang", kessel.Verfueger.Name1);
		Assert.True(kessel.Verfueger.Updated);
	}

	[Fact]
	public void UnitsOfTheBuildingRegisterOpenTheAgwrCheckWhichAssignsTheChosenUnit()
	{
		var (data, kessel) = Boiler();
		// One building with a single unit, so the dialog's OK takes unit "0003"; its decimal area
		// 84.5 arrives on the boiler as the float 84.5f.
		var antwort = new SOLRITO.Engine.ServiceRefNoe.agwrResponse
		{
			success = true,
			gebaeude = [new() { objektnummer = "1001", nutzungseinheit = [new() { laufnummer = "0003", lage = "2. OG", tuer = "7", nutzungsart = "Wohnung", nutzflaeche = 84.5m }] }],
		};
		var state = new SolritoSyncState { MessId = (int)Notification.HeizungssystemHasChanged, Kessel = kessel, Response = antwort };

		ClickWhenShown("btnOk");
		data.NotifyStateChange(new Publisher(state));

		Assert.Equal(SOLRITO.Engine.SolritoClients.SolritoSyncResult.SelectNutz, data.SyncState.Ok);
		Assert.Equal("0003", kessel.Agwrlfdnr);
		Assert.Equal(84.5f, kessel.Agwrnutzflaeche);
	}
}

[Collection("solrito")]
public class SolritoCsvTests
{
	/// <summary>Answers the file dialog with this file (Mono's save dialog: file name box, then Save).</summary>
	private static void SaveAs(string file)
	{
		// Matches any modal form: it fills the first combo box that is still empty with the path,
		// then clicks Save.
		Dialogs.WhenShown(f => f.Modal, dialog =>
		{
			dialog.Controls.OfType<System.Windows.Forms.ComboBox>().First(c => c.Text == "").Text = file;
			dialog.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text == "Save").PerformClick();
		});
	}

	[Fact]
	public async Task BoilersOfAFirmInBurgenlandGoIntoTheObligoCsvFile()
	{
		var controller = new ControllerSOLRITO(new PlattformAdapterWinchim(), new ViewGeneratorSOLRITO());
		var data = (DataModuleSolrito)controller.GetViewModel(0);
		data.GisCheckState = DataModuleSolrito.GisCheckStateType.Beide;
		data.Firma = 21;
		var stamm = controller.DataProvider.GetDataModul("SolritoStamm");
		// the client DataModuleSolrito creates for a Burgenland firm (region 6)
		var csv = (SolritoBase)Activator.CreateInstance(typeof(SolritoCsv), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { stamm, false }, null);
		var file = Path.Combine(Path.GetTempPath(), "obligo-" + Guid.NewGuid().ToString("N") + ".csv");

		// Registered before the client is used, so the save dialog is answered whenever one of the
		// following calls opens it.
		SaveAs(file);
		Assert.True(csv.ConnectToWebService(new RalbeDor.Zugangsdaten(6, "nord", "", "601", "Nord", "Graz"), SolritoBase.SyncModus.Kessel));
		foreach (var kessel in data.KesselListe(DataModuleSolrito.GisCheckStateType.Beide))
			Assert.True(await csv.SyncKesselAsync(kessel));
		csv.FinishSync();

		var lines = File.ReadAllLines(file, System.Text.Encoding.GetEncoding("ISO-8859-1"));
		Assert.StartsWith("Anlagennummer;Kundennummer;", lines[0]);
		// Kundennummer is Objekt/Bezeichnung; a boiler that has a number starts its line with it,
		// here 6010-0002 for S21-001/2.
		Assert.Contains(lines, l => l.StartsWith("6010-0002;S21-001/2;F;PL;Froeling;"));
		// A boiler without a number leaves the first field empty, so its line starts with ";".
		Assert.Contains(lines, l => l.StartsWith(";S21-001/1;G;EG;Vaillant;"));
		Assert.All(data.Kessel, k => Assert.Equal(SolritoStateInfo.AbgleichOK, k.Hdbstatus));
	}
}

[Collection("solrito")]
public class SolritoMenuTests
{
	[Fact]
	public void TestServerSwitchIsShownInTheRegionMenuOfTheWindow()
	{
		var controller = new ControllerSOLRITO(new PlattformAdapterWinchim(), new ViewGeneratorSOLRITO());
		var data = (DataModuleSolrito)controller.GetViewModel(0);
		using var form = new FormSolritoSync(controller);
		var menLand = ((System.Windows.Forms.MenuStrip)form.Controls.Find("menuStrip1", true)[0]).Items["menLand"];

		// Setting Spielwiese relabels menLand at once; the label is "Spielwiese " followed by the
		// region's name, and just the name when the flag is false.
		data.Spielwiese = true;
		Assert.Equal("Spielwiese " + WNGlobals.UnitDbConstants.GetBundesland(data.Land), menLand.Text);
		data.Spielwiese = false;
		Assert.Equal(WNGlobals.UnitDbConstants.GetBundesland(data.Land), menLand.Text);
	}
}
