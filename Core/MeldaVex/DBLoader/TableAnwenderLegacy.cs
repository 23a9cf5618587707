/*
 * Adjusts table definitions for older databases. For the ANWENDER table, matched in any case,
 * versions below 22101 drop three columns. The DsTable overload also removes LASTCHANGEID from
 * every table of a mobile database. Both overloads return the same table object they received.
 */
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
	public static class TableAnwenderLegacy
	{
		public static TableDescription ConvertTable(DbInfo dbVersion, TableDescription table)
		{
			if (table.Tablename.ToUpper() == "ANWENDER")
			{
				return GetTableAnwender(dbVersion, table);
			}
			return table;
		}

		public static ISqlGenerator ConvertTable(DbInfo dbVersion, DsTable table)
		{
			if (dbVersion.Mobile)
			{
				table.RemoveField("LASTCHANGEID");
			}
			if (table.Name.ToUpper() == "ANWENDER")
			{
				return ConvertDsTable(dbVersion, table);
			}
			return table;
		}

		private static TableDescription GetTableAnwender(DbInfo dbVersion, TableDescription table)
		{
			if (dbVersion.DbVersion < 22101)
			{
				table.RemoveField("KASSAKONTO");
				table.RemoveField("AUFTRAGLFDNR");
				table.RemoveField("NR");
			}
			return table;
		}

		private static ISqlGenerator ConvertDsTable(DbInfo dbVersion, DsTable dsTable)
		{
			if (dsTable.Name.ToUpper() == "ANWENDER")
			{
				if (dbVersion.DbVersion < 22101)
				{
					dsTable.RemoveField("KASSAKONTO");
					dsTable.RemoveField("AUFTRAGLFDNR");
					dsTable.RemoveField("NR");
				}
				return dsTable;
			}
			return dsTable;
		}
	}
}
