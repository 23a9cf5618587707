/*
 * Extends the fireplace record with explorer display members: a one-line description, a
 * supplementary info string and an icon key derived from age and fuel type. Explicit interface
 * members pass inherited fields through IExpFeuer and IExpFangFeuer.
 */
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.AnlagenExplorer;

public class ExpFeuer : EFeuerstaette, IExpFeuer
{
    public ExpTyp ExpTyp => ExpTyp.Feuerstaette;

    public RecordFeuerungsAnlage FeuerungsAnlage { get; set; }

    public override object GetName()
    {
        return Bezeichnung;
    }

    /// <summary>
    /// Starts from Brennstofftyp and adds the power only when it is above zero; it then appends
    /// manufacturer and type when either is non-empty, e.g. "X", 15, "H", "T" gives "X 15 kW / H
    /// T".
    /// </summary>
    public string ZusatzInfo
    {
        get
        {
            var sb = Brennstofftyp;
            if (Nennleistung_max > 0)
                sb += " " + Nennleistung_max + " kW";
            if (!string.IsNullOrEmpty(Kesselhersteller + W_type))
            {
                return sb + " / " + Kesselhersteller + " " + W_type;
            }

            return sb;
        }
    }

    public override string ToString()
    {
        return Bezeichnung + " - " + (IsNew ? "Neuanlage" : Typbezeichnung);
    }

    public string Anzeige => ToString();

    /// <summary>
    /// Alt takes precedence over the fuel type; any Brennstoffart other than F, G or Ö, null
    /// included, yields OfenUnbekannt.
    /// </summary>
    public string GetFeuerImageKey()
    {
        if (Alt) return "OfenAlt";
        if (Brennstoffart == "F") return "OfenFest";
        if (Brennstoffart == "G") return "OfenGas";
        if (Brennstoffart == "Ö") return "OfenOel";
        if (Brennstoffart == "-") return "OfenUnbekannt";
        if (Brennstoffart == "?") return "OfenUnbekannt";
        return "OfenUnbekannt";
    }

    public bool IsNew { get; set; }

    public string BezeichnungNeu { get; set; }
    public string Lage => W_lage;

    string IExpFeuer.Rauchfang => Rauchfang;

    string IExpFeuer.Brennstoffart => Brennstoffart;

    string IExpFangFeuer.Bezeichnung => Bezeichnung;

    string IExpFangFeuer.Typbezeichnung => Typbezeichnung;

    bool IExpFangFeuer.Alt => Alt;
}
