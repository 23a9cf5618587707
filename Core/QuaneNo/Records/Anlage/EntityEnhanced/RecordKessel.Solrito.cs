using LorleVel;
using MeldaVex.DBConnection;
using QuaneNo.Base;

namespace QuaneNo.Records.Anlage.EntityEnhanced;

/// <summary>
/// What the heating database sync keeps on a boiler: its owner, the person who disposes of it,
/// installer and changing firm (detail tables PERSON and ADRBUCH of the KESSEL table, loaded on
/// first use), and the state of the running sync.
/// </summary>
public partial class RecordKessel
{
    private EPersonendaten eigentuemer;
    private EVwAdrbuch installateur, aenderung;
    private bool eigentuemerGeladen, installateurGeladen, aenderungGeladen;

    /// <summary>The owner (Eigentuemerid); a new owner is set with Updated to be written.</summary>
    public EPersonendaten Eigentuemer
    {
        get => eigentuemerGeladen ? eigentuemer : Load(ref eigentuemer, ref eigentuemerGeladen, "PERSON", Eigentuemerid);
        set { eigentuemer = value; eigentuemerGeladen = true; }
    }

    /// <summary>Who disposes of the boiler: the person of its party (Benutzer) if it has one, else the resident.</summary>
    public EPersonendaten Verfueger => Benutzer?.Id != null ? Benutzer : Bewohner ?? Benutzer;

    /// <summary>The installing firm (Installationsfirma) from the address book.</summary>
    public EVwAdrbuch Installateur
    {
        get => installateurGeladen ? installateur : Load(ref installateur, ref installateurGeladen, "ADRBUCH", Installationsfirma);
        set { installateur = value; installateurGeladen = true; }
    }

    /// <summary>The firm of the last change (Aenderungid) from the address book.</summary>
    public EVwAdrbuch Aenderung
    {
        get => aenderungGeladen ? aenderung : Load(ref aenderung, ref aenderungGeladen, "ADRBUCH", Aenderungid);
        set { aenderung = value; aenderungGeladen = true; }
    }

    /// <summary>The year the sync writes the boiler for (parameter @Jahr of SET_GIS).</summary>
    public short? Jahr { get; set; }

    /// <summary>The postal code number of the location for the heating database (none is kept here).</summary>
    public string Plznrcode { get; set; }

    /// <summary>The installation was recorded in the heating database before it was synced from here.</summary>
    public bool AnlageZuerstInSolritoErfasst { get; set; }

    /// <summary>The register (GIS) confirmed the address.</summary>
    public bool GisCheckOk { get; set; }

    /// <summary>Hdbstatus at the start of the running sync.</summary>
    public string SolritoStartStatus { get; set; }

    /// <summary>Number of the installation this one replaces or belongs to in the heating database.</summary>
    public string Partneranlage { get; set; }

    private T Load<T>(ref T field, ref bool geladen, string detail, int? id) where T : class, IRecBase
    {
        geladen = true;
        var table = Table?.GetDetailTable(detail);
        if (id == null || table == null || RecordList?.DbConn == null)
            return field = null;
        table.GetParameterByName("@Id").Value = id;
        var list = new RecordList<T>(RecordList.DbConn, table);
        list.Load();
        return field = list.FirstOrDefault();
    }
}

/// <summary>The tester of a measurement (sub table PRUEFER).</summary>
public partial class RecordMessung
{
    public EVwAdrbuch AdrPruefer => SubRecords != null && SubRecords.TryGetValue("PRUEFER", out var p) ? p as EVwAdrbuch : null;
}
