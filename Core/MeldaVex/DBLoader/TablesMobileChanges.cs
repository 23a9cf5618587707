/*
 * Registers a single MOBILECHANGES table description. Rows are read filtered by Idrange and
 * ordered by ID. New rows are written with an explicit insert whose eight parameters are declared
 * here.
 */
namespace MeldaVex.DBLoader;

using System.Data;
using MeldaVex.DBConnection;

public class TablesMobileChanges : TableCollection
{
  public TablesMobileChanges() : base()
  {
    var table = this.AddNewItem("MOBILECHANGES");
    table.SqlSelect = @"SELECT M.ID, M.ReferenzId, M.Objekt, M.TabId, M.Datum, M.State, M.Msg, M.Idrange
                  FROM MOBILECHANGES M";

    // One @Idrange parameter serves both this filter and the insert, so a read returns only one
    // range's entries. For example, Idrange 2 yields only rows stored with Idrange 2.
    table.SqlCondition = "WHERE M.Idrange=@Idrange";

    table.SqlOrder = "ORDER BY M.ID";
    table.PrimaryKey = "ID";
    table.TableId = 80;
    table.SqlInsert = @"INSERT INTO MOBILECHANGES (Id, ReferenzId, Objekt, Tabid, Datum, State, Msg, Idrange)
                                           VALUES (@Id, @Referenzid, @Objekt, @Tabid, @Datum, @State, @Msg, @Idrange)";

    table.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
    table.Parameters.Add(new SqlParameterData("@Referenzid", DbType.Int32));
    table.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
    table.Parameters.Add(new SqlParameterData("@Tabid", DbType.Int16));
    table.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
    table.Parameters.Add(new SqlParameterData("@State", DbType.Int16));
    table.Parameters.Add(new SqlParameterData("@Msg", DbType.String, 2048));
    table.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int16));
    table.ParameterCreated = true;

  }
}
