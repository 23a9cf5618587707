/*
 * Holds the SQL text and table setups for reading and writing Rauchfang, Feuerstaette, Partei and
 * Person rows of one Objekt. Each builder method takes a DbInfo and uses its Mobile flag to choose
 * between two SQL forms. The non-mobile form writes with single UPDATE OR INSERT … MATCHING
 * statements. The mobile form pairs an INSERT OR IGNORE with a plain UPDATE, and both must run in
 * that order to reach the same result. The TableDescription builders fix each explorer view's
 * select, filter, sort order, record type and declared parameters.
 */
using System;
using System.Data;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.AnlagenExplorer;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.TableEnhanced
{
    public static class TableFactoryFeuerungsAnlage
    {
		public const string ANLAGE_FANG_INSERT = "UPDATE OR INSERT INTO Rauchfang(Objekt, Bezeichnung, Typbezeichnung, FTyp, ParteiId, ID) VALUES (@Objekt,  @Fangnr, @Fangname, @Ftyp, @Parteiid, @Fangid) MATCHING (Objekt, Bezeichnung)";
		public const string ANLAGE_FEUER_INSERT = "UPDATE OR INSERT INTO Feuerstaette(Objekt, Bezeichnung, Typbezeichnung, Rauchfang, ParteiId, Brennstoffart, ID) VALUES (@Objekt, @Feuernr, @Feuername, @Fangnr, @Parteiid, @Brennstoffart,  @Feuerid) MATCHING (Objekt, Bezeichnung)";
		/// <summary>
		/// A conflicting insert is skipped silently, so the matching UPDATE_MOBILE statement is
		/// what writes new values to an existing row. That UPDATE never changes ID.
		/// </summary>
		public const string ANLAGE_FANG_INSERT_MOBILE = "INSERT OR IGNORE INTO Rauchfang(Objekt, Bezeichnung, Typbezeichnung, FTyp, ParteiId, ID) VALUES (@Objekt, @Fangnr, @Fangname, @Ftyp, @Parteiid, @Fangid)";
		public const string ANLAGE_FEUER_INSERT_MOBILE = "INSERT OR IGNORE INTO Feuerstaette(Objekt, Bezeichnung, Typbezeichnung, Rauchfang, ParteiId, Brennstoffart, ID) VALUES (@Objekt, @Feuernr, @Feuername, @Fangnr, @Parteiid, @Brennstoffart, @Feuerid)";
		public const string ANLAGE_FANG_UPDATE_MOBILE = "UPDATE Rauchfang SET Typbezeichnung=@Fangname, FTyp=@Ftyp, ParteiId=@Parteiid WHERE Objekt=@Objekt AND Bezeichnung=@Fangnr";
		public const string ANLAGE_FEUER_UPDATE_MOBILE = "UPDATE Feuerstaette SET Typbezeichnung=@Feuername, Rauchfang=@Fangnr, ParteiId=@Parteiid, Brennstoffart=@Brennstoffart WHERE Objekt=@Objekt AND Bezeichnung=@Feuernr";

		/// <summary>
		/// The deletes match on Id plus Objekt, not on Bezeichnung like the update and activate
		/// statements.
		/// </summary>
		public const string ANLAGE_FANG_DELETE = "DELETE FROM Rauchfang WHERE Objekt=@Objekt AND Id=@Id";
		public const string ANLAGE_FEUER_DELETE = "DELETE FROM Feuerstaette WHERE Objekt=@Objekt AND Id=@Id";
		public const string ANLAGE_PARTEI_DELETE = "DELETE FROM Partei WHERE Objekt=@Objekt AND Id=@Id";

		/// <summary>
		/// Deactivation sets the 4 bit of FTyp, and activation clears it with mask 251 (255 minus
		/// 4). coalesce turns NULL into 0. For example, FTyp 5 stays 5 on deactivate and becomes 1
		/// on activate; NULL becomes 4 on deactivate.
		/// </summary>
		public const string ANLAGE_FANG_DEAKTIVATE = "UPDATE Rauchfang SET FTyp=bin_or( coalesce(FTyp, 0), 4)  WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
		public const string ANLAGE_FANG_AKTIVATE = "UPDATE Rauchfang SET FTyp=bin_and( coalesce(FTyp, 0), 251) WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
		/// <summary>
		/// Same bit logic as the two statements above, written with the | and &amp; operators
		/// instead of bin_or and bin_and.
		/// </summary>
		public const string ANLAGE_FANG_DEAKTIVATE_MOBILE = "UPDATE Rauchfang SET FTyp= coalesce(FTyp, 0) | 4 WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
		public const string ANLAGE_FANG_AKTIVATE_MOBILE = "UPDATE Rauchfang SET FTyp= coalesce(FTyp, 0) & 251 WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
		public const string ANLAGE_FEUER_AKTIVATE = "UPDATE Feuerstaette SET Altanlage=@Alt WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";

		/// <summary>
		/// Person is matched on Id alone, while PARTEI_INSERT matches on (Objekt, Id), so the same
		/// Partei Id may exist under different Objekte.
		/// </summary>
		public const string PERSON_INSERT = "UPDATE OR INSERT INTO Person(Id, Titel, Vorname, Name1) VALUES (@Personid, @Titel, @Vorname, @Name1) MATCHING (Id)";

		public const string PARTEI_INSERT = "UPDATE OR INSERT INTO Partei(Id, Person, Objekt, LfdNr, Stiege, Geschoss, WgsNr) VALUES (@Id, @Personid, @Objekt, @Lfdnr, @Stiege, @Geschoss, @Wgsnr) MATCHING (Objekt, Id)";

		public const string PERSON_INSERT_MOBILE = "INSERT OR IGNORE INTO Person(Id, Titel, Vorname, Name1) VALUES (@Personid, @Titel, @Vorname, @Name1)";
		public const string PARTEI_INSERT_MOBILE = "INSERT OR IGNORE INTO Partei(Id, Person, Objekt, LfdNr, Stiege, Geschoss, WgsNr) VALUES (@Id, @Personid, @Objekt, @Lfdnr, @Stiege, @Geschoss, @Wgsnr)";
		public const string PERSON_UPDATE_MOBILE = "UPDATE Person SET Titel=@Titel, Vorname=@Vorname, Name1=@Name1 WHERE Id=@Personid";
		public const string PARTEI_UPDATE_MOBILE = "UPDATE Partei SET Person=@Personid, LfdNr=@Lfdnr, Stiege=@Stiege, Geschoss=@Geschoss, WgsNr=@Wgsnr WHERE Objekt=@Objekt AND Id=@Id";

		public const string ANLAGE_FANG_RENAME = "UPDATE Rauchfang SET Bezeichnung=@Newfangnr WHERE Objekt=@Objekt AND Bezeichnung=@Fangnr";
		public const string ANLAGE_FANG_RENAME1 = "UPDATE Feuerstaette SET Rauchfang=@Newfangnr WHERE Objekt=@Objekt AND Rauchfang=@Fangnr";
		public const string ANLAGE_FEUER_RENAME = "UPDATE Feuerstaette SET Bezeichnung=@Newfeuernr WHERE Objekt=@Objekt AND Bezeichnung=@Feuernr";

		public static SqlCommandQueue GetParteiCommands(DbInfo dbInfo)
		{
			SqlCommandQueue sqlq = new SqlCommandQueue();
			if (dbInfo.Mobile)
			{
				sqlq.SqlCommands.Add(new SqlCommand(PERSON_INSERT_MOBILE));
				sqlq.SqlCommands.Add(new SqlCommand(PERSON_UPDATE_MOBILE));
				sqlq.SqlCommands.Add(new SqlCommand(PARTEI_INSERT_MOBILE));
				sqlq.SqlCommands.Add(new SqlCommand(PARTEI_UPDATE_MOBILE));
			}
			else
			{
				sqlq.SqlCommands.Add(new SqlCommand(PERSON_INSERT));
				sqlq.SqlCommands.Add(new SqlCommand(PARTEI_INSERT));
			}
			return sqlq;
		}

		/// <summary>
		/// Returns one statement: false gives the deactivate form and true the activate form. The
		/// mobile check is made first.
		/// </summary>
		public static SqlCommand GetFangAktivateCommand(DbInfo dbInfo, bool aktivate)
		{
			if (dbInfo.Mobile)
			{
				if (!aktivate) return new SqlCommand(ANLAGE_FANG_DEAKTIVATE_MOBILE);
				else return new SqlCommand(ANLAGE_FANG_AKTIVATE_MOBILE);
			}
			if (!aktivate) return new SqlCommand(ANLAGE_FANG_DEAKTIVATE);
			else return new SqlCommand(ANLAGE_FANG_AKTIVATE);
		}

		public static SqlCommandQueue GetUpdateCommands(DbInfo dbInfo)
		{
			SqlCommandQueue sqlq = new SqlCommandQueue();
			if (dbInfo.Mobile)
			{
				sqlq.SqlCommands.Add(new SqlCommand(ANLAGE_FANG_INSERT_MOBILE));
				sqlq.SqlCommands.Add(new SqlCommand(ANLAGE_FANG_UPDATE_MOBILE));
				sqlq.SqlCommands.Add(new SqlCommand(ANLAGE_FEUER_INSERT_MOBILE));
				sqlq.SqlCommands.Add(new SqlCommand(ANLAGE_FEUER_UPDATE_MOBILE));
			}
			else
			{
				sqlq.SqlCommands.Add(new SqlCommand(ANLAGE_FANG_INSERT));
				sqlq.SqlCommands.Add(new SqlCommand(ANLAGE_FEUER_INSERT));
			}
			return sqlq;
		}

		public static TableDescription GetTableExplorerObjekt(DbInfo dbInfo)
		{
			TableDescription td = new TableDescription("EXP_OBJEKT")
			{
				SqlSelect = "Select O.Nummer Objekt, 'O' Kennung, O.Id,\r\n                              Pe.Titel, Pe.Vorname, Pe.Name1\r\n                              FROM Objekt O\r\n                              JOIN Person Pe ON O.Bewohner=Pe.ID",
				SqlCondition = dbInfo.Mobile ? "WHERE O.Nummer=@Objekt AND O.Jahr=@Jahr" : "WHERE O.Nummer=@Objekt",
				AutoGenerateChangeSql = false,
				RecordType = typeof(ExpPartei),
				Tablename = "OBJEKT",
				PrimaryKey = "ID",
				DbInfo = dbInfo,
				Parameters =
				{
					new SqlParameterData("@Objekt", DbType.String, 10),
					new SqlParameterData("@Jahr", DbType.Int16)
				},
				ParameterCreated = false
			};
			return td;
		}

		/// <summary>
		/// The LEFT JOIN keeps a Partei in the list even when it has no matching Person, with the
		/// name columns then NULL.
		/// </summary>
		public static TableDescription GetTableExplorerParteien(DbInfo dbInfo)
		{
			TableDescription td = new TableDescription("EXP_PARTEI")
			{
				SqlSelect = "Select P.ID, P.Objekt, 'P' Kennung, P.LfdNr, P.Stiege, P.Geschoss, P.WgsNr, P.Person, Pe.Titel, Pe.Vorname, Pe.Name1\r\n                             FROM Partei P \r\n                             LEFT JOIN Person Pe ON P.Person=Pe.ID",
				SqlCondition = "WHERE P.Objekt=@Objekt",
				AutoGenerateChangeSql = false,
				SqlOrder = "ORDER BY P.LfdNr",
				RecordType = typeof(ExpPartei),
				Tablename = "PARTEI",
				PrimaryKey = "ID",
				DbInfo = dbInfo,
				Parameters =
				{
					new SqlParameterData("@Objekt", DbType.String, 10)
				},
				ParameterCreated = false
			};
			return td;
		}

		public static TableDescription GetTableExplorerFaenge(DbInfo dbInfo)
		{
			TableDescription td = new TableDescription("EXP_FANG")
			{
				SqlSelect = "Select R.ID, R.Objekt, R.Bezeichnung, R.Typbezeichnung, R.Parteiid, R.FangSystem, \r\n                             R.Fabrikat, R.Fangtype, R.Anschluss, R.FTyp\r\n                             FROM Rauchfang R",
				SqlCondition = "WHERE R.Objekt=@Objekt",
				AutoGenerateChangeSql = false,
				SqlOrder = "ORDER BY Bezeichnung",
				RecordType = typeof(ExpFang),
				Tablename = "RAUCHFANG",
				PrimaryKey = "ID",
				DbInfo = dbInfo,
				Parameters =
				{
					new SqlParameterData("@Objekt", DbType.String, 10),
					new SqlParameterData("@Parteiid", DbType.Int32, 0)
				},
				ParameterCreated = false
			};
			return td;
		}

		/// <summary>
		/// Lists the Feuerstaette rows of one Rauchfang, selected by the Objekt and the Rauchfang
		/// name.
		/// </summary>
		public static TableDescription GetTableExplorerFeuer(DbInfo dbInfo)
		{
			TableDescription td = new TableDescription("FEUERUNGSANLAGE")
			{
				SqlSelect = "Select F.ID, F.Objekt, F.Bezeichnung, F.Rauchfang, F.Parteiid, F.Altanlage, F.Typbezeichnung, \r\n                                     F.Brennstoffart, F.W_Lage, F.Nennleistung_Max, F.Kesselhersteller, F.W_Type, F.Brennstofftyp\r\n                             FROM Feuerstaette F",
				SqlCondition = "WHERE F.Objekt=@Objekt AND F.Rauchfang=@Rauchfang",
				AutoGenerateChangeSql = false,
				SqlOrder = "ORDER BY F.Bezeichnung",
				RecordType = typeof(EFeuerstaette),
				FirstFieldIndex = 0,                               
				Tablename = "FEUERSTAETTE",
				PrimaryKey = "ID",
				DbInfo = dbInfo,
				Parameters =
				{
					new SqlParameterData("@Objekt", DbType.String, 10),
					new SqlParameterData("@Rauchfang", DbType.String, 10),
					new SqlParameterData("@Parteiid", DbType.Int32, 0)
				},
				ParameterCreated = false
			};
			return td;
		}

		/// <summary>
		/// One row per Feuerstaette, with its Rauchfang (joined by Objekt and name), its Partei (by
		/// ParteiID) and that Partei's Person. F.Rauchfang appears twice in the select list. Rows
		/// are sorted by Rauchfang and then Bezeichnung.
		/// </summary>
		public static TableDescription GetTableFeuerungsAnlage(DbInfo dbInfo)
		{
			TableDescription td = new TableDescription("FEUERUNGSANLAGE")
			{
				SqlSelect = "Select F.ID, F.Objekt, F.Bezeichnung, F.Rauchfang, F.ParteiId,  F.Altanlage, F.Typbezeichnung, F.Brennstoffart, F.W_Lage, F.Nennleistung_Max,\r\n                             R.ID FangId, F.Rauchfang, R.Typbezeichnung FangName, R.FangSystem, R.Fangtype, R.Anschluss, R.FTyp,\r\n                             P.LfdNr, P.Stiege, P.Geschoss, P.WgsNr, Pe.Titel, Pe.Vorname, Pe.Name1\r\n                             FROM Rauchfang R\r\n                             LEFT JOIN Feuerstaette F ON F.Objekt=R.Objekt AND F.Rauchfang=R.Bezeichnung\r\n                             LEFT JOIN Partei P ON F.ParteiID=P.ID\r\n                             LEFT JOIN Person Pe ON P.Person=Pe.ID",
				SqlCondition = "WHERE F.Objekt=@Objekt",
				AutoGenerateChangeSql = false,
				SqlOrder = "ORDER BY F.Rauchfang, F.Bezeichnung",
				RecordType = typeof(RecordFeuerungsAnlage),
				FirstFieldIndex = 0,                               
				Tablename = "FEUERSTAETTE",
				PrimaryKey = "ID",
				DbInfo = dbInfo,
				Parameters =
				{
					new SqlParameterData("@Objekt", DbType.String, 10)
				},
				ParameterCreated = false
			};
			return td;
		}
	}
}
