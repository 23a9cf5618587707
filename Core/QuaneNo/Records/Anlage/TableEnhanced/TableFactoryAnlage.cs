using System.Data;
using MeldaVex.DBConnection;
using QuaneNo.Base;

namespace QuaneNo.Records.Anlage.TableEnhanced
{
    /// <summary>
    /// Tables of an object's installation: its fireplaces and flues.
    /// </summary>
    public static class TableFactoryAnlage
    {
        /// <summary>
        /// The fireplace table in the layout of the database version, selected as X; callers set name, filter and record type.
        /// </summary>
        public static TableDescription GetTableFeuerstaette(DbInfo dbInfo)
        {
            var ret = TableFactory.GetTableFeuerstaette(dbInfo);
            ret.SqlSelect = "SELECT X.* FROM Feuerstaette X";
            return ret;
        }

        /// <summary>
        /// The flues of the object @Objekt.
        /// </summary>
        public static TableDescription GetFaenge() => GetObjektTable("RAUCHFANG", typeof(RecordFang));

        /// <summary>
        /// The fireplaces of the object @Objekt.
        /// </summary>
        public static TableDescription GetFeuer() => GetObjektTable("FEUERSTAETTE", typeof(RecordFeuer));

        private static TableDescription GetObjektTable(string tableName, Type recordType)
        {
            return new TableDescription(tableName)
            {
                SqlSelect = "SELECT X.* FROM " + tableName + " X",
                SqlCondition = "WHERE X.Objekt=@Objekt",
                SqlOrder = "ORDER BY X.Bezeichnung",
                AutoGenerateChangeSql = false,
                RecordType = recordType,
                Tablename = tableName,
                PrimaryKey = "ID",
                Parameters = { new SqlParameterData("@Objekt", DbType.String, 10) },
                ParameterCreated = false
            };
        }
    }
}
