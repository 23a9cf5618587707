using LorleVel;
using MeldaVex.DBConnection;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.CalcHandler;

namespace QuaneNo.Records.Anlage.EntityEnhanced;

/// <summary>
/// A boiler (fireplace row) as the heating database sync loads it (TableFactorySOLRITO): with its
/// object, residents, party, municipality and tasks as sub records, its measurements as detail
/// list and the address the register (GIS) returned.
/// </summary>
public partial class RecordKessel : EFeuerstaette, IKessel
{
    private EmissionGrenzHandler grenzValue;
    private RecordList<RecordMessung> messungen;

    /// <summary>Asked from the list's OnGetExternalObject handler (the fuel master data).</summary>
    public BrennstoffKoeffizienten Koeffizienten => GetExternalObject(nameof(Koeffizienten)) as BrennstoffKoeffizienten;

    public EmissionGrenzHandler GrenzValue => grenzValue ??= Table?.DbInfo == null
        ? new EmissionGrenzHandler(this)
        : FactoryLand.GetEmissionGrenzHandler(this, Table.DbInfo);

    public EObjekt Objektdaten { get; private set; }
    public EPersonendaten Bewohner { get; private set; }
    public EPersonendaten Benutzer { get; set; }
    public EPartei Partei { get; private set; }
    public EGemeinde Gemeinde { get; private set; }
    public EAufgaben Aufgaben { get; set; }
    public EAufgaben HaInspektion { get; set; }

    /// <summary>Set when the register's address differs from the stored one (SET_GIS runs then).</summary>
    public bool GisChanged { get; set; }
    public string GisStrasse { get; set; }
    public short? GisHnr { get; set; }
    public string GisHnrtxt { get; set; }
    public string GisPlz { get; set; }
    public string GisOrt { get; set; }
    public int? GisGemeindenr { get; set; }
    public string GisGemeindename { get; set; }
    public int? GisOrtkennziffer { get; set; }
    public int? GisStrassenkennziffer { get; set; }
    public int? GisBezirkskennziffer { get; set; }
    public int? GisChangeAdr { get; set; }
    public string Gwrcode => Objektdaten?.Gwrcode;
    public string Agwrobjnr => Objektdaten?.Agwrobjnr;
    public string Agwrsubcode => Objektdaten?.Agwrsubcode;

    public DateTime? LetzteMessung
    {
        get => Letztepruefung;
        set => Letztepruefung = value;
    }

    public DateTime? NaechsteMessung
    {
        get => Naechstepruefung;
        set => Naechstepruefung = value;
    }

    public short? Intervall
    {
        get => Pruefintervall;
        set => Pruefintervall = value;
    }

    /// <summary>The measurements of this boiler (detail table MESSUNGEN), loaded on first use.</summary>
    public RecordList<RecordMessung> Messungen => messungen ??= LoadMessungen();

    private bool? alleMessungenOk;

    /// <summary>Whether all measurements are fine; the sync sets it to the outcome of sending them.</summary>
    public bool AlleMessungenOk { get => alleMessungenOk ?? Messungen.All(m => !"N".Equals(m.Ok)); set => alleMessungenOk = value; }

    protected override void RegisterSubRecord(string name, IRecBase subRec)
    {
        base.RegisterSubRecord(name, subRec);
        switch (name)
        {
            case "OBJEKT": Objektdaten = subRec as EObjekt; break;
            case "BEWOHNER": Bewohner = subRec as EPersonendaten; break;
            case "BENUTZER": Benutzer = subRec as EPersonendaten; break;
            case "PARTEI": Partei = subRec as EPartei; break;
            case "GEMEINDE": Gemeinde = subRec as EGemeinde; break;
            case "AUFGABEN": Aufgaben = subRec as EAufgaben; break;
            case "HAINSPEKTION": HaInspektion = subRec as EAufgaben; break;
        }
    }

    private RecordList<RecordMessung> LoadMessungen()
    {
        var table = Table?.GetDetailTable("MESSUNGEN");
        if (table == null || RecordList == null || UpdateState == UpdateStates.Insert)
            return [];
        return LoadOwnedDetail<RecordMessung>(table, ("@Objekt", Objekt), ("@Feuerstaette", Bezeichnung));
    }
}
