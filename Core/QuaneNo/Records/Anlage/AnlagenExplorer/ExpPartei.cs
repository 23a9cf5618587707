/*
 * Extends the party record with the flues and fireplaces that belong to it, which Fill loads. A
 * Kennung of "O" marks the object-level entry, whose flues and fireplaces are those without a
 * ParteiId; any other entry matches on its own Id. Fill loads the flues, has each flue load its
 * own fireplaces, then loads the fireplaces not attached to any flue, all through one transaction.
 */
using System.Data;
using LorleVel;
using QuaneNo.Records.Anlage.TableEnhanced;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.AnlagenExplorer;

public class ExpPartei : RecordPartei, IExpRec
{
    private RecordList<ExpFeuer> feuerstaetten = new();
    private readonly RecordList<ExpFang> faenge = new();
    public RecordList<ExpFeuer> Feuerstaetten => feuerstaetten;

    public int? PersonId => Person;

    public RecordFeuerungsAnlage FeuerungsAnlage { get; set; }

    public string ZusatzInfo
    {
        get
        {
            return Lfdnr?.ToString();
        }
    }

    public override string ToString()
    {
        return Kennung + " " + Objekt + " " + Titelname;
    }

    public ExpTyp ExpTyp => Kennung == "O" ? ExpTyp.Objekt : ExpTyp.Partei;

    public bool IsNew { get; set; }

    public string Kennung { get; set; }

    /// <summary>
    /// Captures the KENNUNG column into Kennung and hands every other column to the base loader.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
        switch (propName)
        {
            case "KENNUNG":
                Kennung = reader.GetString(index);
                return true;
        }

        return base.LoadProperty(reader, propName, index);
    }

    public RecordList<ExpFang> Faenge => faenge;

    public void Fill(IDataTransaction transaction, DbInfo dbInfo)
    {
        Faenge.Clear();
        var table = TableFactoryFeuerungsAnlage.GetTableExplorerFaenge(dbInfo);
        if (Kennung == "O")
            table.SqlCondition = "WHERE OBJEKT=@Objekt AND ParteiId IS NULL";
        else
        {
            table.SqlCondition = "WHERE OBJEKT=@Objekt AND ParteiId=@Parteiid";
            // Only the party branch binds @Parteiid, because the object condition tests ParteiId
            // IS NULL and uses no such parameter.
            table.GetParameterByName("@Parteiid").Value = Id;
        }

        table.GetParameterByName("@Objekt").Value = Objekt;

        transaction.Fill(table, Faenge);

        // Runs after the flues are loaded, because each flue's query is bound to that flue's own
        // Bezeichnung.
        foreach (var fang in Faenge)
            fang.Fill(transaction, dbInfo);

        Feuerstaetten.Clear();
        table = TableFactoryFeuerungsAnlage.GetTableExplorerFeuer(dbInfo);
        // Rauchfang IS NULL keeps fireplaces tied to a flue out of this list; those are loaded
        // under their flue instead.
        if (Kennung == "O")
            table.SqlCondition = "WHERE OBJEKT=@Objekt AND ParteiId IS NULL  AND Rauchfang IS NULL";
        else
        {
            table.SqlCondition = "WHERE OBJEKT=@Objekt AND ParteiId=@Parteiid  AND Rauchfang IS NULL";
            table.GetParameterByName("@Parteiid").Value = Id;
        }

        table.GetParameterByName("@Objekt").Value = Objekt;
        transaction.Fill(table, Feuerstaetten);
    }
}
