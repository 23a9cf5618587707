/*
 * Describes the tables that are read when data is sent again: three root entries, TERMINERLEDIGT,
 * ANLAGE and BEFUNDE, each with its select statement, primary key, record type and typed SQL
 * parameters. The first two get detail tables, which come from static factory methods. Each
 * factory call returns a new TableDescription, so AUFGABEN is added as two separate objects, one
 * under TERMINERLEDIGT and one under ANLAGE. Every detail table turns off AutoGenerateChangeSql.
 * Its condition refers to the parameters it declares by name, such as @Objekt or @Rauchfang.
 */
using System.Data;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace JALVORO.Engine.Tables;

internal class TablesResendData : TableCollection
{
    public TablesResendData()
    {
        //Kehrungstermin ------------------------------------------
        var tb = AddNewItem("TERMINERLEDIGT");
        tb.RecordType = typeof(QuaneNo.Records.EntityEnhanced.RecordKehrung);
        // No SqlCondition is set for this root, so its select reads the whole table, ordered by
        // ID.
        tb.SqlSelect = "SELECT * FROM TERMINERLEDIGT";
        tb.PrimaryKey = "ID";
        tb.SqlOrder = "ORDER BY ID";
        tb.Parameters.Add(new SqlParameterData("@Vondatum", DbType.DateTime));
        tb.Parameters.Add(new SqlParameterData("@Bisdatum", DbType.DateTime));
        tb.Parameters.Add(new SqlParameterData("@Objekt", DbType.String));
        tb.Parameters.Add(new SqlParameterData("@Vonid", DbType.Int32));
        tb.Parameters.Add(new SqlParameterData("@Bisid", DbType.Int32));
        // Five detail tables are added, each built fresh by its factory.
        tb.AddDetailTable(GetTableLeistung());
        tb.AddDetailTable(GetTableAuftrag());
        tb.AddDetailTable(GetTableArbeit());
        tb.AddDetailTable(GetTableMangel());
        tb.AddDetailTable(GetTableAufgaben());

        //Rauchfang ------------------------------------------
        var tbr = AddNewItem("ANLAGE");
        // The item is named ANLAGE but reads the RAUCHFANG table, one row per object and
        // Bezeichnung.
        tbr.RecordType = typeof(QuaneNo.Records.EntityEnhanced.RecordAnlage);
        tbr.SqlSelect = "SELECT * FROM RAUCHFANG";
        tbr.SqlCondition = "WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
        tbr.PrimaryKey = "ID";
        tbr.Parameters.Add(new SqlParameterData("@Objekt", DbType.String));
        tbr.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.String));
        // Feuerstaetten, measurements and tasks are attached under the chimney entry.
        tbr.AddDetailTable(GetTableFeuerstaetten());
        tbr.AddDetailTable(GetTableMessungen());
        tbr.AddDetailTable(GetTableAufgaben());

        //Befunde
        var tbb = AddNewItem("BEFUNDE");
        // Findings are selected only by object.
        tbb.RecordType = typeof(QuaneNo.Records.RecordBefund);
        tbb.SqlSelect = "SELECT * FROM BEFUND";
        tbb.SqlCondition = "WHERE Objekt=@Objekt";
        tbb.PrimaryKey = "ID";
        tbb.Parameters.Add(new SqlParameterData("@Objekt", DbType.String));
        tbb.Parameters.Add(new SqlParameterData("@Vondatum", DbType.DateTime));
        tbb.Parameters.Add(new SqlParameterData("@Bisdatum", DbType.DateTime));
    }

    private static TableDescription GetTableLeistung()
    {
        // Leistung rows for one object and one year; @Jahr is typed as Int16.
        return new TableDescription("LEISTUNGEN")
        {
            SqlSelect = "SELECT * FROM Leistung",
            SqlCondition = "WHERE Objekt=@Objekt AND Jahr=@Jahr",
            AutoGenerateChangeSql = false,
            RecordType = typeof(QuaneNo.Records.RecordLeistung),
            Parameters = { new SqlParameterData("@Objekt", DbType.String), new SqlParameterData("@Jahr", DbType.Int16) }
        };
    }

    private static TableDescription GetTableAuftrag()
    {
        // Auftrag rows for one object that belong to one ErledigtId.
        return new TableDescription("AUFTRAG")
        {
            SqlSelect = "SELECT * FROM Auftrag",
            SqlCondition = "WHERE Objekt=@Objekt AND ErledigtId=@Erledigtid",
            AutoGenerateChangeSql = false,
            RecordType = typeof(EAuftrag),
            Parameters =
                { new SqlParameterData("@Objekt", DbType.String), new SqlParameterData("@Erledigtid", DbType.Int32) }
        };
    }

    private static TableDescription GetTableArbeit()
    {
        // Arbeit rows that belong to a single Auftrag.
        return new TableDescription("ARBEIT")
        {
            SqlSelect = "SELECT * FROM Arbeit",
            SqlCondition = "WHERE AuftragID=@Auftragid",
            AutoGenerateChangeSql = false,
            RecordType = typeof(EArbeit),
            Parameters = { new SqlParameterData("@Auftragid", DbType.Int32) }
        };
    }

    private static TableDescription GetTableMangel()
    {
        // Mangel rows are selected by ErledigtID alone, with no object filter.
        return new TableDescription("MANGEL")
        {
            SqlSelect = "SELECT * FROM Mangel",
            SqlCondition = "WHERE ErledigtID=@Erledigtid",
            AutoGenerateChangeSql = false,
            RecordType = typeof(EMangel),
            Parameters = { new SqlParameterData("@Erledigtid", DbType.Int32) }
        };
    }

    private static TableDescription GetTableFeuerstaetten()
    {
        // Feuerstaette rows for one object that are attached to the named Rauchfang.
        return new TableDescription("FEUERSTAETTE")
        {
            SqlSelect = "SELECT * FROM Feuerstaette",
            SqlCondition = "WHERE Objekt=@Objekt AND Rauchfang=@Rauchfang",
            AutoGenerateChangeSql = false,
            RecordType = typeof(EFeuerstaette),
            Parameters =
                { new SqlParameterData("@Objekt", DbType.String), new SqlParameterData("@Rauchfang", DbType.String) }
        };
    }

    private static TableDescription GetTableMessungen()
    {
        // Emission rows have no Rauchfang column, so they are joined to Feuerstaette by object and
        // fireplace name, and then filtered on F.Rauchfang.
        return new TableDescription("MESSUNGEN")
        {
            SqlSelect = @"Select E.* FROM Emission E 
                              JOIN Feuerstaette F ON E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung",
            SqlCondition = "WHERE E.Objekt=@Objekt AND F.Rauchfang=@Rauchfang",
            AutoGenerateChangeSql = false,
            RecordType = typeof(EEmission),
            Parameters =
                { new SqlParameterData("@Objekt", DbType.String), new SqlParameterData("@Rauchfang", DbType.String) }
        };
    }

    private static TableDescription GetTableAufgaben()
    {
        // Both left joins go through ReferenzID, so a task matches when it points at the chimney
        // row itself or at a Feuerstaette on that chimney; for example, a task with ReferenzID 7,
        // where Feuerstaette 7 has Rauchfang "R1", is selected for @Rauchfang "R1".
        return new TableDescription("AUFGABEN")
        {
            SqlSelect = @"Select A.* FROM Aufgaben A
                              LEFT JOIN Rauchfang R ON A.Objekt=R.Objekt AND R.ID=A.ReferenzID
                              LEFT JOIN Feuerstaette F ON A.Objekt=F.Objekt AND F.ID=A.ReferenzID",
            SqlCondition = "WHERE A.Objekt=@Objekt AND (R.Bezeichnung=@Rauchfang OR F.Rauchfang=@Rauchfang)",
            AutoGenerateChangeSql = false,
            RecordType = typeof(EAufgaben),
            Parameters =
            {
                new SqlParameterData("@Objekt", DbType.String), new SqlParameterData("@Rauchfang", DbType.String),
                new SqlParameterData("@Id", DbType.Int32)
            }
        };
    }
}
