using SOLRITO.Engine.SolritoInterfaces;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.CalcHandler;
namespace QuaneNo.Records.Anlage.EntityEnhanced;
/// <summary>
/// One installation the heating database reports as changed (region, installation number, time of change), with the
/// boiler it belongs to here, the installation data fetched for it, and how writing it back went. The lists show it
/// through the boiler's resident, else through the installation's owner and site.
/// </summary>
public class SolritoChanges(string kehrgebiet, string anlagennummer, DateTime zeitpunkt) : ISolritoChanges
{
    public string Kehrgebiet { get; } = kehrgebiet;
    public string Anlagennummer { get; } = anlagennummer;
    public DateTime ZeitSolrito { get; } = zeitpunkt;
    public DateTime? ZeitWinchim { get; set; }
    public DateTime? ZeitBeldadex => ZeitWinchim;
    public RecordKessel Feuerstaette { get; set; }
    public EPartei Partei { get; set; }
    public IAnlageType Anlage { get; private set; }
    public IAnlageDatenblattType AnlageDatenblatt { get; private set; }
    public bool AnlageVorhanden { get; set; }
    public bool Loaded { get; set; }
    public bool Error { get; set; }
    public string ErrorMess { get; set; }
    public bool Ok { get; set; }
    public bool ExternChanged => ZeitWinchim.HasValue && ZeitWinchim < ZeitSolrito;
    public bool AnlageGefunden => Anlage != null;
    public bool Adresscheck => Feuerstaette?.GisCheckOk ?? false;
    public string Objektnr => Feuerstaette?.Objekt;
    public string Name => Feuerstaette?.Bewohner?.Titelname ?? Anlage?.Standort?.eigentuemer?.nachname;
    public string Adresse => Feuerstaette?.Bewohner?.Anschrift ?? Anlage?.Standort?.strasse;
    public string Plz => Feuerstaette?.Bewohner?.Plz ?? Anlage?.Standort?.plz;
    public string Ort => Feuerstaette?.Bewohner?.Ort ?? Anlage?.Standort?.ort;
    public string Brennstoff => Feuerstaette?.Brennstoffart ?? Anlage?.ToBrennstoffText();
    public void SetAnlageDaten(IAnlageType anlage) => Anlage = anlage;
    public void SetAnlagedatenblatt(IAnlageDatenblattResponse response) => AnlageDatenblatt = response?.success == true ? response.anlagedatenblatt : null;
    public DateTime? SolritoLastChange => ZeitSolrito;
    public DateTime? Hdbdatum => Feuerstaette?.Hdbdatum;
    public string Hdbstatus => Feuerstaette?.Hdbstatus;
    public string Hdberrmess => ErrorMess;
}
