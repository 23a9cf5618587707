/*
 * Extends the flue record with the fireplaces connected to it and the display members the explorer
 * needs. Fill loads those fireplaces inside a caller's transaction. The explicit interface members
 * pass inherited fields through IExpFang and IExpFangFeuer.
 */
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.TableEnhanced;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.AnlagenExplorer;

public class ExpFang : ERauchfang, IExpFang
{
    private RecordList<ExpFeuer> feuerstaetten = new();
    public RecordList<ExpFeuer> Feuerstaetten => feuerstaetten;

    public RecordFeuerungsAnlage FeuerungsAnlage { get; set; }

    public override object GetName()
    {
        return Bezeichnung;
    }

    /// <summary>
    /// Parts are joined with spaces and only the ends are trimmed; null parts count as empty, so a
    /// missing middle part leaves a double space, e.g. "A", null, "B" gives "A  B".
    /// </summary>
    public string ZusatzInfo => (Fangsystem + " " + Fabrikat + " " + Fangtype).Trim();

    public override string ToString()
    {
        return Bezeichnung + " - " + (IsNew ? "Neuanlage" : Typbezeichnung);
    }

    public void Fill(IDataTransaction transaction, DbInfo dbInfo)
    {
        Feuerstaetten.Clear();
        var table = TableFactoryFeuerungsAnlage.GetTableExplorerFeuer(dbInfo);
        table.GetParameterByName("@Objekt").Value = Objekt;
        table.GetParameterByName("@Rauchfang").Value = Bezeichnung;
        transaction.Fill(table, Feuerstaetten);
    }

    public ExpTyp ExpTyp => ExpTyp.Rauchfang;

    public bool IsNew { get; set; }

    public string BezeichnungNeu { get; set; }

    public string Anzeige => ToString();

    /// <summary>
    /// Ftyp and IstAbgasleitung are also writable through the interface; the remaining interface
    /// members are read-only.
    /// </summary>
    short? IExpFang.Ftyp { get => Ftyp; set => Ftyp = value; }
    bool IExpFang.IstAbgasleitung { get => IstAbgasleitung; set => IstAbgasleitung = value; }

    string IExpFangFeuer.Bezeichnung => Bezeichnung;
    string IExpFangFeuer.Typbezeichnung => Typbezeichnung;
    int? IExpFangFeuer.Parteiid => Parteiid;
    bool IExpFangFeuer.Alt => Alt;
}
