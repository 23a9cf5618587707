using System.Diagnostics;
using System.Windows.Forms;
using JALVORO.Config;
using SOLRITO.Controller;
using SOLRITO.Engine;
using SOLRITO.Engine.SolritoClients;
using SOLRITO.View;
using Xunit;
namespace Tests;
public class ZzDebug
{
	private sealed class Pub(SolritoSyncState s) : LorleVel.IPublisher
	{ public void RegisterObserver(LorleVel.IObserver o) { } public void RemoveObserver(LorleVel.IObserver o) { } public object GetState() => s; }
	static void Shoot(string file)
	{
		var t = new System.Windows.Forms.Timer { Interval = 1500 };
		t.Tick += (s, e) => { var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal); if (f == null) return; t.Stop();
			Process.Start("import", "-window root " + file).WaitForExit(); f.Close(); };
		t.Start();
	}
	[Fact]
	public void Shots()
	{
		var c = new ControllerSOLRITO(new PlattformAdapterWinchim(), new ViewGeneratorSOLRITO());
		var data = (DataModuleSolrito)c.GetViewModel(0);
		data.GisCheckState = DataModuleSolrito.GisCheckStateType.Beide; data.Firma = 21;
		var k = data.Kessel.First(x => x.Bezeichnung == "1");
		var eig = new SOLRITO.Engine.ServiceRefNoe.kontaktType { nachname = "Huber-Lang", vorname = "Anna", strasse = "Herrengasse", hausnummer = "12", plz = "8010", ort = "Graz",
			aktualisierung = new() { name = "Gemeinde Graz", rolle = "Behoerde", zeitpunkt = DateTime.Now } };
		Shoot("/tmp/shots/solrito_4_adresscheck.png");
		data.NotifyStateChange(new Pub(new SolritoSyncState { MessId = Endpunkt.Abweichung_Daten, Message = "Eigentümer", Kessel = k, GisAdress = new SOLRITO.Engine.ServiceRefNoe.standortType { eigentuemer = eig } }));
		Shoot("/tmp/shots/solrito_5_agwrcheck.png");
		data.NotifyStateChange(new Pub(new SolritoSyncState { MessId = 12, Kessel = k, Response = new SOLRITO.Engine.ServiceRefNoe.agwrResponse { success = true,
			gebaeude = [new() { nutzungseinheit = [new() { laufnummer = "0003", lage = "2. OG", tuer = "7", nutzungsart = "Wohnung", nutzflaeche = 84.5m }, new() { laufnummer = "0004", lage = "3. OG", tuer = "9", nutzungsart = "Wohnung", nutzflaeche = 62m }] }] } }));
	}
}
