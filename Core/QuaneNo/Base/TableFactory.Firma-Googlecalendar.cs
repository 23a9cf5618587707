/*
 * Builds the database table descriptions for FIRMA, FIRMA_JAHR, FIXWERTE, GASGERAETETYPEN,
 * GEBAEUDE, GEMEINDE and GOOGLECALENDAR as part of the partial TableFactory class. Each GetDsTable
 * method lists a table's columns as a DsTable. The GetTable methods wrap that DsTable as the
 * SqlGenerator of a TableDescription, either as is or after TableFactoryLegacy.ConvertTable has
 * adapted it to a DbInfo. Most Fix methods without parameters instead carry hand-written SELECT,
 * INSERT, UPDATE and DELETE text with matching typed parameters. The Fix methods that take a
 * DbInfo pass the generator-based description through ConvertTable.
 */
using System.Data;

using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;

// the generated files is too big, splitting to multiple files
namespace QuaneNo.Base;

public partial class TableFactory
{
	public static TableDescription GetTableFirmaFix()
	{
		// UPDATE sets BEZEICHNUNG from the same @Bezeichnung it filters on. A row's key therefore
		// can't be renamed here: passing 4 to change a row keyed 3 targets row 4 instead.
		return new TableDescription("Firma")
		{
			SqlSelect = @"SELECT  * 
							FROM FIRMA",
			SqlInsert = @"INSERT INTO FIRMA (
							BEZEICHNUNG, PERSON, MAHNGEBUEHR_1, MAHNGEBUEHR_2, MAHNGEBUEHR_3, MAHNTEXT_1, MAHNTEXT_2, MAHNTEXT_3, WERBUNG, ID, VERZUGSZINSEN, FIRMENBUCHNR, LOGO, DVRNR, UIDNR, BANK, TEXT1, TEXT2, TEXT3, TEXT4, TEXT5, VERZUGSZINSEN_2, VERZUGSZINSEN_3, LASTCHANGEID, DGNR, CREDITORID, BETRIEBNR, HDBUSER, HDBPASSWORT, EIBLIEFERID, EIBUSER, EIBPASSWORT, STRINGFELD, FREI1, FREI2, FREI3, FREI4, FREI5, STEUERNR, EIBLFDNR, BUCHUNGSART, ICO_CUSTOMER_ID, ICO_ORGANIZATION_ID, ICO_PARTNER_ID)
							VALUES (
							@Bezeichnung, @Person, @Mahngebuehr_1, @Mahngebuehr_2, @Mahngebuehr_3, @Mahntext_1, @Mahntext_2, @Mahntext_3, @Werbung, @Id, @Verzugszinsen, @Firmenbuchnr, @Logo, @Dvrnr, @Uidnr, @Bank, @Text1, @Text2, @Text3, @Text4, @Text5, @Verzugszinsen_2, @Verzugszinsen_3, @Lastchangeid, @Dgnr, @Creditorid, @Betriebnr, @Hdbuser, @Hdbpasswort, @Eiblieferid, @Eibuser, @Eibpasswort, @Stringfeld, @Frei1, @Frei2, @Frei3, @Frei4, @Frei5, @Steuernr, @Eiblfdnr, @Buchungsart, @Ico_customer_id, @Ico_organization_id, @Ico_partner_id)",
			SqlUpdate = @"UPDATE FIRMA SET
							BEZEICHNUNG=@Bezeichnung, PERSON=@Person, MAHNGEBUEHR_1=@Mahngebuehr_1, MAHNGEBUEHR_2=@Mahngebuehr_2, MAHNGEBUEHR_3=@Mahngebuehr_3, MAHNTEXT_1=@Mahntext_1, MAHNTEXT_2=@Mahntext_2, MAHNTEXT_3=@Mahntext_3, WERBUNG=@Werbung, ID=@Id, VERZUGSZINSEN=@Verzugszinsen, FIRMENBUCHNR=@Firmenbuchnr, LOGO=@Logo, DVRNR=@Dvrnr, UIDNR=@Uidnr, BANK=@Bank, TEXT1=@Text1, TEXT2=@Text2, TEXT3=@Text3, TEXT4=@Text4, TEXT5=@Text5, VERZUGSZINSEN_2=@Verzugszinsen_2, VERZUGSZINSEN_3=@Verzugszinsen_3, LASTCHANGEID=@Lastchangeid, DGNR=@Dgnr, CREDITORID=@Creditorid, BETRIEBNR=@Betriebnr, HDBUSER=@Hdbuser, HDBPASSWORT=@Hdbpasswort, EIBLIEFERID=@Eiblieferid, EIBUSER=@Eibuser, EIBPASSWORT=@Eibpasswort, STRINGFELD=@Stringfeld, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, STEUERNR=@Steuernr, EIBLFDNR=@Eiblfdnr, BUCHUNGSART=@Buchungsart, ICO_CUSTOMER_ID=@Ico_customer_id, ICO_ORGANIZATION_ID=@Ico_organization_id, ICO_PARTNER_ID=@Ico_partner_id
							WHERE BEZEICHNUNG=@Bezeichnung",
			SqlDelete = @"DELETE FROM FIRMA WHERE BEZEICHNUNG=@Bezeichnung",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new("@Bezeichnung", DbType.Int16), new("@Person", DbType.Int32), new("@Mahngebuehr_1", DbType.Double), new("@Mahngebuehr_2", DbType.Double), new("@Mahngebuehr_3", DbType.Double), new("@Mahntext_1", DbType.String), new("@Mahntext_2", DbType.String), new("@Mahntext_3", DbType.String), new("@Werbung", DbType.String), new("@Id", DbType.Int32), new("@Verzugszinsen", DbType.Single), new("@Firmenbuchnr", DbType.String, 10), new("@Logo", DbType.Binary), new("@Dvrnr", DbType.String, 10), new("@Uidnr", DbType.String, 15), new("@Bank", DbType.Int32), new("@Text1", DbType.String), new("@Text2", DbType.String), new("@Text3", DbType.String), new("@Text4", DbType.String), new("@Text5", DbType.String), new("@Verzugszinsen_2", DbType.Single), new("@Verzugszinsen_3", DbType.Single), new("@Lastchangeid", DbType.Int32), new("@Dgnr", DbType.String, 20), new("@Creditorid", DbType.String, 40), new("@Betriebnr", DbType.String, 20), new("@Hdbuser", DbType.String, 255), new("@Hdbpasswort", DbType.String, 255), new("@Eiblieferid", DbType.String, 20), new("@Eibuser", DbType.String, 20), new("@Eibpasswort", DbType.String, 255), new("@Stringfeld", DbType.String), new("@Frei1", DbType.String, 255), new("@Frei2", DbType.String, 255), new("@Frei3", DbType.String, 255), new("@Frei4", DbType.String, 255), new("@Frei5", DbType.String, 255), new("@Steuernr", DbType.String, 40), new("@Eiblfdnr", DbType.Int32), new("@Buchungsart", DbType.String, 1), new("@Ico_customer_id", DbType.String, 64), new("@Ico_organization_id", DbType.String, 64), new("@Ico_partner_id", DbType.String, 64)
			},
			ParameterCreated = true
		};
	}

	/// <summary>
	/// Column metadata for FIRMA. Each entry gives the column name, SQL type, size, a W$ domain
	/// string (empty when none) and three flags. Blob columns use int.MaxValue as their size
	/// because they have no fixed length. The fifth argument is true only for BEZEICHNUNG, the
	/// column the UPDATE and DELETE in GetTableFirmaFix filter on. Adding a column here does not
	/// change GetTableFirmaFix; its SQL and Parameters must be edited by hand to match.
	/// </summary>
	public static DsTable GetDsTableFirma()
	{
		return new DsTable("FIRMA")
		{
			Properties =
			{
				new("BEZEICHNUNG", "smallint", 2, "W$SHORTNUM", true, false, false),
				new("PERSON", "integer", 4, "W$ID", false, false, false),
				new("MAHNGEBUEHR_1", "decimal", 8, "W$CURRENCY", false, false, false),
				new("MAHNGEBUEHR_2", "decimal", 8, "W$CURRENCY", false, false, false),
				new("MAHNGEBUEHR_3", "decimal", 8, "W$CURRENCY", false, false, false),
				new("MAHNTEXT_1", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("MAHNTEXT_2", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("MAHNTEXT_3", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("WERBUNG", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("ID", "integer", 4, "W$ID", false, false, false),
				new("VERZUGSZINSEN", "numeric", 4, "W$PROZ100", false, true, false),
				new("FIRMENBUCHNR", "varchar", 10, "", false, true, false),
				new("LOGO", "blob", int.MaxValue, "", false, true, false),
				new("DVRNR", "varchar", 10, "", false, true, false),
				new("UIDNR", "varchar", 15, "W$UIDNR", false, true, false),
				new("BANK", "integer", 4, "W$REFID", false, true, false),
				new("TEXT1", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("TEXT2", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("TEXT3", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("TEXT4", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("TEXT5", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("VERZUGSZINSEN_2", "numeric", 4, "W$PROZ100", false, true, false),
				new("VERZUGSZINSEN_3", "numeric", 4, "W$PROZ100", false, true, false),
				new("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false),
				new("DGNR", "varchar", 20, "W$TEXT20", false, true, false),
				new("CREDITORID", "varchar", 40, "W$TEXT40", false, true, false),
				new("BETRIEBNR", "varchar", 20, "W$TEXT20", false, true, false),
				new("HDBUSER", "varchar", 255, "W$TEXTLARGE", false, true, false),
				new("HDBPASSWORT", "varchar", 255, "W$TEXTLARGE", false, true, false),
				new("EIBLIEFERID", "varchar", 20, "W$TEXT20", false, true, false),
				new("EIBUSER", "varchar", 20, "W$TEXT20", false, true, false),
				new("EIBPASSWORT", "varchar", 255, "W$TEXTLARGE", false, true, false),
				new("STRINGFELD", "blob sub_type 1", int.MaxValue, "", false, true, false),
				new("FREI1", "varchar", 255, "W$TEXTLARGE", false, true, false),
				new("FREI2", "varchar", 255, "W$TEXTLARGE", false, true, false),
				new("FREI3", "varchar", 255, "W$TEXTLARGE", false, true, false),
				new("FREI4", "varchar", 255, "W$TEXTLARGE", false, true, false),
				new("FREI5", "varchar", 255, "W$TEXTLARGE", false, true, false),
				new("STEUERNR", "varchar", 40, "W$TEXT40", false, true, false),
				new("EIBLFDNR", "integer", 4, "", false, true, false),
				new("BUCHUNGSART", "varchar", 1, "", false, true, false),
				new("ICO_CUSTOMER_ID", "varchar", 64, "", false, true, false),
				new("ICO_ORGANIZATION_ID", "varchar", 64, "", false, true, false),
				new("ICO_PARTNER_ID", "varchar", 64, "", false, true, false)
			}
		};
	}

	/// <summary>
	/// Converts the FIRMA_JAHR column list for the given DbInfo first, then sets the result as the
	/// generator. How the output differs by database version is decided inside
	/// TableFactoryLegacy.ConvertTable.
	/// </summary>
	public static TableDescription GetTableFirma_jahr(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return new TableDescription("Firma_jahr")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableFirma_jahr()),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Version-independent variant: the unconverted DsTable becomes the SqlGenerator directly, so
	/// DsTable must fit that property's type.
	/// </summary>
	public static TableDescription GetTableFirma_jahr()
	{
		return new TableDescription("Firma_jahr")
		{
			SqlGenerator = GetDsTableFirma_jahr(),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Applies the TableDescription overload of ConvertTable to the generator-based description
	/// from GetTableFirma_jahr(), not to the hand-written SQL in GetTableFirma_jahrFix().
	/// </summary>
	public static TableDescription GetTableFirma_jahrFix(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableFirma_jahr());
	}

	/// <summary>
	/// FIRMA_JAHR has a three-part key. UPDATE and DELETE match on FIRMA, JAHR and RECHNUNGSKREIS
	/// together, so with Firma 1 and Jahr 5, rows under Rechnungskreis 1 and 2 are separate and
	/// each must be addressed on its own. RECHNR and ABSCHLUSS are the only columns the UPDATE can
	/// actually change apart from ID.
	/// </summary>
	public static TableDescription GetTableFirma_jahrFix()
	{
		return new TableDescription("Firma_jahr")
		{
			SqlSelect = @"SELECT  * 
							FROM FIRMA_JAHR",
			SqlInsert = @"INSERT INTO FIRMA_JAHR (
							FIRMA, JAHR, RECHNR, ABSCHLUSS, RECHNUNGSKREIS, ID)
							VALUES (
							@Firma, @Jahr, @Rechnr, @Abschluss, @Rechnungskreis, @Id)",
			SqlUpdate = @"UPDATE FIRMA_JAHR SET
							FIRMA=@Firma, JAHR=@Jahr, RECHNR=@Rechnr, ABSCHLUSS=@Abschluss, RECHNUNGSKREIS=@Rechnungskreis, ID=@Id
							WHERE FIRMA=@Firma AND JAHR=@Jahr AND RECHNUNGSKREIS=@Rechnungskreis",
			SqlDelete = @"DELETE FROM FIRMA_JAHR WHERE FIRMA=@Firma AND JAHR=@Jahr AND RECHNUNGSKREIS=@Rechnungskreis",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new("@Firma", DbType.Int16), new("@Jahr", DbType.Int16), new("@Rechnr", DbType.Int32), new("@Abschluss", DbType.Int16), new("@Rechnungskreis", DbType.Int16), new("@Id", DbType.Int32)
			},
			ParameterCreated = true
		};
	}

	/// <summary>
	/// The fifth flag is true on FIRMA, JAHR and RECHNUNGSKREIS, the same three columns the Fix SQL
	/// uses as its key. The flag order therefore follows key position, not column order.
	/// </summary>
	public static DsTable GetDsTableFirma_jahr()
	{
		return new DsTable("FIRMA_JAHR")
		{
			Properties =
			{
				new("FIRMA", "smallint", 2, "W$SHORTNUM", true, false, false),
				new("JAHR", "smallint", 2, "W$JAHR", true, false, false),
				new("RECHNR", "integer", 4, "W$RECHNR", false, false, false),
				new("ABSCHLUSS", "smallint", 2, "W$MONAT", false, false, false),
				new("RECHNUNGSKREIS", "smallint", 2, "W$SHORTNUM", true, false, false),
				new("ID", "integer", 4, "W$LOGID", false, false, false)
			}
		};
	}

	/// <summary>
	/// Same generator-with-conversion pattern as the other tables, here for FIXWERTE.
	/// </summary>
	public static TableDescription GetTableFixwerte(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return new TableDescription("Fixwerte")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableFixwerte()),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Returns FIXWERTE with its unconverted DsTable as generator. The description name "Fixwerte"
	/// differs in case from the table name "FIXWERTE" carried by the DsTable.
	/// </summary>
	public static TableDescription GetTableFixwerte()
	{
		return new TableDescription("Fixwerte")
		{
			SqlGenerator = GetDsTableFixwerte(),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Converts the generator-based FIXWERTE description for the given DbInfo through the
	/// TableDescription overload of ConvertTable.
	/// </summary>
	public static TableDescription GetTableFixwerteFix(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableFixwerte());
	}

	public static TableDescription GetTableFixwerteFix()
	{
		return new TableDescription("Fixwerte")
		{
			SqlSelect = @"SELECT  * 
							FROM FIXWERTE",
			SqlInsert = @"INSERT INTO FIXWERTE (
							TYPWERT, NAME, ID)
							VALUES (
							@Typwert, @Name, @Id)",
			SqlUpdate = @"UPDATE FIXWERTE SET
							TYPWERT=@Typwert, NAME=@Name, ID=@Id
							WHERE TYPWERT=@Typwert",
			SqlDelete = @"DELETE FROM FIXWERTE WHERE TYPWERT=@Typwert",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new("@Typwert", DbType.Int32), new("@Name", DbType.String, 40), new("@Id", DbType.Int32)
			},
			ParameterCreated = true
		};
	}

	/// <summary>
	/// Column metadata for FIXWERTE. TYPWERT is the only column with the fifth flag set, which
	/// matches its use as the WHERE key.
	/// </summary>
	public static DsTable GetDsTableFixwerte()
	{
		return new DsTable("FIXWERTE")
		{
			Properties =
			{
				new("TYPWERT", "integer", 4, "W$ID", true, false, false),
				new("NAME", "varchar", 40, "W$NAME", false, false, false),
				new("ID", "integer", 4, "W$LOGID", false, false, false)
			}
		};
	}

	/// <summary>
	/// Converts the GASGERAETETYPEN column list for the given DbInfo before using it as the
	/// generator.
	/// </summary>
	public static TableDescription GetTableGasgeraetetypen(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return new TableDescription("Gasgeraetetypen")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableGasgeraetetypen()),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Uses the unconverted GASGERAETETYPEN column list as generator.
	/// </summary>
	public static TableDescription GetTableGasgeraetetypen()
	{
		return new TableDescription("Gasgeraetetypen")
		{
			SqlGenerator = GetDsTableGasgeraetetypen(),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Runs the generator-based GASGERAETETYPEN description through the TableDescription overload
	/// of ConvertTable.
	/// </summary>
	public static TableDescription GetTableGasgeraetetypenFix(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableGasgeraetetypen());
	}

	public static TableDescription GetTableGasgeraetetypenFix()
	{
		return new TableDescription("Gasgeraetetypen")
		{
			SqlSelect = @"SELECT  * 
							FROM GASGERAETETYPEN",
			SqlInsert = @"INSERT INTO GASGERAETETYPEN (
							BEZEICHNUNG, TEXT, ID)
							VALUES (
							@Bezeichnung, @Text, @Id)",
			SqlUpdate = @"UPDATE GASGERAETETYPEN SET
							BEZEICHNUNG=@Bezeichnung, TEXT=@Text, ID=@Id
							WHERE BEZEICHNUNG=@Bezeichnung",
			SqlDelete = @"DELETE FROM GASGERAETETYPEN WHERE BEZEICHNUNG=@Bezeichnung",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new("@Bezeichnung", DbType.String, 10), new("@Text", DbType.String, 255), new("@Id", DbType.Int32)
			},
			ParameterCreated = true
		};
	}

	/// <summary>
	/// Column metadata for GASGERAETETYPEN: BEZEICHNUNG is the flagged key, and TEXT carries the
	/// large-text domain with length 255.
	/// </summary>
	public static DsTable GetDsTableGasgeraetetypen()
	{
		return new DsTable("GASGERAETETYPEN")
		{
			Properties =
			{
				new("BEZEICHNUNG", "varchar", 10, "W$SHORTNAME", true, false, false),
				new("TEXT", "varchar", 255, "W$TEXTLARGE", false, true, false),
				new("ID", "integer", 4, "W$INTEGER", false, false, false)
			}
		};
	}

	/// <summary>
	/// Converts the GEBAEUDE column list for the given DbInfo before using it as the generator.
	/// </summary>
	public static TableDescription GetTableGebaeude(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return new TableDescription("Gebaeude")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableGebaeude()),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Uses the unconverted GEBAEUDE column list as generator.
	/// </summary>
	public static TableDescription GetTableGebaeude()
	{
		return new TableDescription("Gebaeude")
		{
			SqlGenerator = GetDsTableGebaeude(),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Runs the generator-based GEBAEUDE description through the TableDescription overload of
	/// ConvertTable.
	/// </summary>
	public static TableDescription GetTableGebaeudeFix(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableGebaeude());
	}

	public static TableDescription GetTableGebaeudeFix()
	{
		return new TableDescription("Gebaeude")
		{
			SqlSelect = @"SELECT  * 
							FROM GEBAEUDE",
			SqlInsert = @"INSERT INTO GEBAEUDE (
							ID, OBJEKTNR, BEZEICHNUNG)
							VALUES (
							@Id, @Objektnr, @Bezeichnung)",
			SqlUpdate = @"UPDATE GEBAEUDE SET
							ID=@Id, OBJEKTNR=@Objektnr, BEZEICHNUNG=@Bezeichnung
							WHERE ID=@Id",
			SqlDelete = @"DELETE FROM GEBAEUDE WHERE ID=@Id",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new("@Id", DbType.Int32), new("@Objektnr", DbType.String, 10), new("@Bezeichnung", DbType.String, 40)
			},
			ParameterCreated = true
		};
	}

	/// <summary>
	/// Column metadata for GEBAEUDE. ID is the flagged key, and BEZEICHNUNG has an empty domain
	/// string.
	/// </summary>
	public static DsTable GetDsTableGebaeude()
	{
		return new DsTable("GEBAEUDE")
		{
			Properties =
			{
				new("ID", "integer", 4, "W$ID", true, false, false),
				new("OBJEKTNR", "varchar", 10, "W$OBJNR", false, false, false),
				new("BEZEICHNUNG", "varchar", 40, "", false, false, false)
			}
		};
	}

	/// <summary>
	/// Converts the GEMEINDE column list for the given DbInfo before using it as the generator.
	/// </summary>
	public static TableDescription GetTableGemeinde(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return new TableDescription("Gemeinde")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableGemeinde()),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Uses the unconverted GEMEINDE column list as generator.
	/// </summary>
	public static TableDescription GetTableGemeinde()
	{
		return new TableDescription("Gemeinde")
		{
			SqlGenerator = GetDsTableGemeinde(),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Runs the generator-based GEMEINDE description through the TableDescription overload of
	/// ConvertTable.
	/// </summary>
	public static TableDescription GetTableGemeindeFix(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableGemeinde());
	}

	public static TableDescription GetTableGemeindeFix()
	{
		return new TableDescription("Gemeinde")
		{
			SqlSelect = @"SELECT  * 
							FROM GEMEINDE",
			SqlInsert = @"INSERT INTO GEMEINDE (
							NR, GEMEINDE, PERSON, ID, LASTCHANGEID)
							VALUES (
							@Nr, @Gemeinde, @Person, @Id, @Lastchangeid)",
			SqlUpdate = @"UPDATE GEMEINDE SET
							NR=@Nr, GEMEINDE=@Gemeinde, PERSON=@Person, ID=@Id, LASTCHANGEID=@Lastchangeid
							WHERE NR=@Nr",
			SqlDelete = @"DELETE FROM GEMEINDE WHERE NR=@Nr",
			AutoGenerateChangeSql = true,
			Parameters =
			{
				new("@Nr", DbType.Int32), new("@Gemeinde", DbType.String, 80), new("@Person", DbType.Int32), new("@Id", DbType.Int32), new("@Lastchangeid", DbType.Int32)
			},
			ParameterCreated = true
		};
	}

	/// <summary>
	/// Column metadata for GEMEINDE. NR is the flagged key, while ID uses the W$LOGID domain as it
	/// does in FIRMA_JAHR and FIXWERTE.
	/// </summary>
	public static DsTable GetDsTableGemeinde()
	{
		return new DsTable("GEMEINDE")
		{
			Properties =
			{
				new("NR", "integer", 4, "W$ID", true, false, false),
				new("GEMEINDE", "varchar", 80, "W$TEXT80", false, true, false),
				new("PERSON", "integer", 4, "W$REFID", false, true, false),
				new("ID", "integer", 4, "W$LOGID", false, false, false),
				new("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false)
			}
		};
	}

	/// <summary>
	/// Converts the GOOGLECALENDAR column list from GetDsTableGooglecalendar for the given DbInfo
	/// before using it as the generator.
	/// </summary>
	public static TableDescription GetTableGooglecalendar(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return new TableDescription("Googlecalendar")
		{
			SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableGooglecalendar()),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Uses the GOOGLECALENDAR column list unconverted as generator.
	/// </summary>
	public static TableDescription GetTableGooglecalendar()
	{
		return new TableDescription("Googlecalendar")
		{
			SqlGenerator = GetDsTableGooglecalendar(),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Passes the generator-based GOOGLECALENDAR description through ConvertTable for the given
	/// DbInfo, as the other DbInfo Fix methods do.
	/// </summary>
	public static TableDescription GetTableGooglecalendarFix(MeldaVex.DBConnection.DbInfo dbVersion)
	{
		return TableFactoryLegacy.ConvertTable(dbVersion, GetTableGooglecalendar());
	}	
}
