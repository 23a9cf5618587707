/*
 * Describes the KONTONAME, KUNDE, LEISTUNGSABRECHNUNG and Log_activities tables as
 * TableDescription objects for the data layer to read and write rows with. A table can be
 * described in two ways. One is a hand-written description holding literal SELECT, INSERT, UPDATE
 * and DELETE text plus a typed parameter list. The other is a DsTable schema built from
 * RecordProperty entries, which is handed to TableDescription as its SqlGenerator. The DbInfo
 * overloads pass either form, together with the given dbVersion, through
 * TablesEnhanced.TableFactoryLegacy.ConvertTable. Every method is static and keeps no state of its
 * own, so they can be called in any order.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public partial class TableFactory
{
	public static TableDescription GetTableKontonameFix()
	{
		// SELECT * returns columns in the table's own order, which need not match the order of the
		// INSERT list below.
		var SqlSelect = @"SELECT  * 
							FROM KONTONAME";
		// The column list and the VALUES list are positional, so the n-th column receives the n-th
		// placeholder; for example, the fifth column UST_PROZ gets @Ust_proz. Every placeholder
		// must also appear with the same spelling among the Parameters below.
		var SqlInsert = @"INSERT INTO KONTONAME (
							ID, BEZEICHNUNG, NUMMER, KONTOART, UST_PROZ, AKTIV, SICHTBAR, USTKONTO, UVACODE, UVASOLL, BAWCODE, BAWSOLL, EACODE, EASOLL, PRIVATANTEIL, LASTCHANGEID, TAXCODE, ZUSATZKTO, ZUSATZPROZ, VERRECHNUNGSART, RECHHINWEIS, STGRUNDLAGE, RCTYP)
							VALUES (
							@Id, @Bezeichnung, @Nummer, @Kontoart, @Ust_proz, @Aktiv, @Sichtbar, @Ustkonto, @Uvacode, @Uvasoll, @Bawcode, @Bawsoll, @Eacode, @Easoll, @Privatanteil, @Lastchangeid, @Taxcode, @Zusatzkto, @Zusatzproz, @Verrechnungsart, @Rechhinweis, @Stgrundlage, @Rctyp)";
		// ID is both assigned from and matched on @Id, so the key itself stays as it was and every
		// other column of the matching row is rewritten. With @Id = 5 only row 5 changes, and with
		// no matching row nothing changes.
		var SqlUpdate = @"UPDATE KONTONAME SET
							ID=@Id, BEZEICHNUNG=@Bezeichnung, NUMMER=@Nummer, KONTOART=@Kontoart, UST_PROZ=@Ust_proz, AKTIV=@Aktiv, SICHTBAR=@Sichtbar, USTKONTO=@Ustkonto, UVACODE=@Uvacode, UVASOLL=@Uvasoll, BAWCODE=@Bawcode, BAWSOLL=@Bawsoll, EACODE=@Eacode, EASOLL=@Easoll, PRIVATANTEIL=@Privatanteil, LASTCHANGEID=@Lastchangeid, TAXCODE=@Taxcode, ZUSATZKTO=@Zusatzkto, ZUSATZPROZ=@Zusatzproz, VERRECHNUNGSART=@Verrechnungsart, RECHHINWEIS=@Rechhinweis, STGRUNDLAGE=@Stgrundlage, RCTYP=@Rctyp
							WHERE ID=@Id";
		// Removes the rows whose ID equals @Id. ID is the only column whose fifth RecordProperty
		// argument is true in GetDsTableKontoname.
		var SqlDelete = @"DELETE FROM KONTONAME WHERE ID=@Id";
		// True here, as in every other description built in this class; the value is passed
		// unchanged into the initializer below.
		var AutoGenerateChangeSql = true;

		// The object initializer runs after the constructor, so these assignments replace whatever
		// the constructor set. "Parameters = { ... }" calls Add on the collection the new
		// TableDescription already holds instead of replacing it, so that collection must exist
		// once construction finishes. Types follow the columns: integer maps to Int32, smallint to
		// Int16, numeric 4 to Single, and char(1) and varchar map to String with their length.
		return new TableDescription("Kontoname")
		{
			SqlSelect = SqlSelect,
			SqlInsert = SqlInsert,
			SqlUpdate = SqlUpdate,
			SqlDelete = SqlDelete,
			AutoGenerateChangeSql = AutoGenerateChangeSql,
			Parameters = {
				new SqlParameterData("@Id", System.Data.DbType.Int32),
				new SqlParameterData("@Bezeichnung", System.Data.DbType.String, 80),
				new SqlParameterData("@Nummer", System.Data.DbType.String, 10),
				new SqlParameterData("@Kontoart", System.Data.DbType.Int16),
				new SqlParameterData("@Ust_proz", System.Data.DbType.Single),
				new SqlParameterData("@Aktiv", System.Data.DbType.String, 1),
				new SqlParameterData("@Sichtbar", System.Data.DbType.String, 1),
				new SqlParameterData("@Ustkonto", System.Data.DbType.Int32),
				new SqlParameterData("@Uvacode", System.Data.DbType.Int16),
				new SqlParameterData("@Uvasoll", System.Data.DbType.String, 1),
				new SqlParameterData("@Bawcode", System.Data.DbType.Int16),
				new SqlParameterData("@Bawsoll", System.Data.DbType.String, 1),
				new SqlParameterData("@Eacode", System.Data.DbType.Int16),
				new SqlParameterData("@Easoll", System.Data.DbType.String, 1),
				new SqlParameterData("@Privatanteil", System.Data.DbType.Single),
				new SqlParameterData("@Lastchangeid", System.Data.DbType.Int32),
				new SqlParameterData("@Taxcode", System.Data.DbType.String, 20),
				new SqlParameterData("@Zusatzkto", System.Data.DbType.Int32),
				new SqlParameterData("@Zusatzproz", System.Data.DbType.Single),
				new SqlParameterData("@Verrechnungsart", System.Data.DbType.Int16),
				new SqlParameterData("@Rechhinweis", System.Data.DbType.String, 255),
				new SqlParameterData("@Stgrundlage", System.Data.DbType.String, 255),
				new SqlParameterData("@Rctyp", System.Data.DbType.String, 10),
			},
			ParameterCreated = true,
		};
	}

	/// <summary>
	/// Describes the same KONTONAME columns as a schema. Each RecordProperty gives the column name,
	/// SQL type, a size and a W$ name, followed by four more arguments. Only ID has the first of
	/// those four set to true, matching the WHERE clause of the hand-written UPDATE and DELETE.
	/// GetTableKontonameFix does not use this schema.
	/// </summary>
	public static DsTable GetDsTableKontoname()
	{
		// The DsTable name is the upper-case table name, whereas the TableDescription above is
		// named "Kontoname". RCTYP is the only column here whose fourth argument is an empty
		// string.
		return new DsTable("KONTONAME")
		{
			Properties =
						{
							new RecordProperty("ID" ,"integer",4 , "W$ID", true ,false, false,null),
							new RecordProperty("BEZEICHNUNG" ,"varchar",80 , "W$NAME80", false ,false, false,null),
							new RecordProperty("NUMMER" ,"varchar",10 , "W$SHORTNAME", false ,false, false,null),
							new RecordProperty("KONTOART" ,"smallint",2 , "W$KONTOART", false ,false, false,null),
							new RecordProperty("UST_PROZ" ,"numeric",4 , "W$USTPROZ", false ,false, false,null),
							new RecordProperty("AKTIV" ,"char",1 , "W$BOOL_T", false ,false, false,null),
							new RecordProperty("SICHTBAR" ,"char",1 , "W$BOOL_T", false ,false, false,null),
							new RecordProperty("USTKONTO" ,"integer",4 , "W$REFID", false ,true, false,null),
							new RecordProperty("UVACODE" ,"smallint",2 , "W$SHORTNUM", false ,false, false,null),
							new RecordProperty("UVASOLL" ,"char",1 , "W$BOOL_T", false ,false, false,null),
							new RecordProperty("BAWCODE" ,"smallint",2 , "W$SHORTNUM", false ,false, false,null),
							new RecordProperty("BAWSOLL" ,"char",1 , "W$BOOL_T", false ,false, false,null),
							new RecordProperty("EACODE" ,"smallint",2 , "W$SHORTNUM", false ,false, false,null),
							new RecordProperty("EASOLL" ,"char",1 , "W$BOOL_T", false ,false, false,null),
							new RecordProperty("PRIVATANTEIL" ,"numeric",4 , "W$PROZ100", false ,true, false,null),
							new RecordProperty("LASTCHANGEID" ,"integer",4 , "W$REFID", false ,true, false,null),
							new RecordProperty("TAXCODE" ,"varchar",20 , "W$TEXT20", false ,true, false,null),
							new RecordProperty("ZUSATZKTO" ,"integer",4 , "W$REFID", false ,true, false,null),
							new RecordProperty("ZUSATZPROZ" ,"numeric",4 , "W$ZAHL", false ,true, false,null),
							new RecordProperty("VERRECHNUNGSART" ,"smallint",2 , "W$SHORTNUM_N", false ,true, false,null),
							new RecordProperty("RECHHINWEIS" ,"varchar",255 , "W$TEXTLARGE", false ,true, false,null),
							new RecordProperty("STGRUNDLAGE" ,"varchar",255 , "W$TEXTLARGE", false ,true, false,null),
							new RecordProperty("RCTYP" ,"varchar",10 , "", false ,true, false,null),

						}
		}; // new DsTable(
	}

	/// <summary>
	/// Converts the KUNDE schema from GetDsTableKunde through ConvertTable with dbVersion and
	/// stores the result as the SqlGenerator. No literal SQL is assigned in this initializer.
	/// </summary>
	public static TableDescription GetTableKunde(DbInfo dbVersion)
	{
		return new TableDescription("Kunde")
		{
			SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKunde()),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Version-independent counterpart of the method above: the raw DsTable is assigned as
	/// SqlGenerator without going through ConvertTable.
	/// </summary>
	public static TableDescription GetTableKunde()
	{
		return new TableDescription("Kunde")
		{
			SqlGenerator = GetDsTableKunde(),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Converts GetTableKunde(), the schema-based description, rather than the no-argument
	/// GetTableKundeFix with its literal SQL. The result therefore starts from the KUNDE schema,
	/// with dbVersion passed along to ConvertTable.
	/// </summary>
	public static TableDescription GetTableKundeFix(DbInfo dbVersion)
	{
		return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableKunde());
	}

	/// <summary>
	/// Hand-written KUNDE description. Unlike the other two hand-written tables, the key here is
	/// the varchar(10) column NUMMER, while ID is an ordinary column. NUMMER comes first in the
	/// INSERT list, the UPDATE list and Parameters.
	/// </summary>
	public static TableDescription GetTableKundeFix()
	{
		var SqlSelect = @"SELECT  * 
							FROM KUNDE";
		// RECHTEXT is declared as "blob sub_type 1" with length int.MaxValue in GetDsTableKunde,
		// which matches @Rechtext being an unsized String. MAHNUNG is a timestamp and binds as
		// DateTime.
		var SqlInsert = @"INSERT INTO KUNDE (
							NUMMER, ID, PERSON, ZAHLUNGSART, AKONTO, RECHTEXT, FORMULARART, DETAILLIERT, BANK, MAHNTYP, RABATT, VERZUGSZINSEN, MAHNSPESEN, DRUCKRECHNUNG, UIDNR, MAHNUNG, SKONTO, KTMAIL, REMAIL, LASTCHANGEID, SUCHCODE, VERRECHNUNGSART, MANDATID, SALDO, AUFTRAGSREFERENZ, EMAILSYNTAX, STEUERNR, ERECHNUNG)
							VALUES (
							@Nummer, @Id, @Person, @Zahlungsart, @Akonto, @Rechtext, @Formularart, @Detailliert, @Bank, @Mahntyp, @Rabatt, @Verzugszinsen, @Mahnspesen, @Druckrechnung, @Uidnr, @Mahnung, @Skonto, @Ktmail, @Remail, @Lastchangeid, @Suchcode, @Verrechnungsart, @Mandatid, @Saldo, @Auftragsreferenz, @Emailsyntax, @Steuernr, @Erechnung)";
		// NUMMER is set from @Nummer and matched on @Nummer, so this statement cannot change a
		// customer's NUMMER. ID, by contrast, is written like any other column, so an update can
		// change it.
		var SqlUpdate = @"UPDATE KUNDE SET
							NUMMER=@Nummer, ID=@Id, PERSON=@Person, ZAHLUNGSART=@Zahlungsart, AKONTO=@Akonto, RECHTEXT=@Rechtext, FORMULARART=@Formularart, DETAILLIERT=@Detailliert, BANK=@Bank, MAHNTYP=@Mahntyp, RABATT=@Rabatt, VERZUGSZINSEN=@Verzugszinsen, MAHNSPESEN=@Mahnspesen, DRUCKRECHNUNG=@Druckrechnung, UIDNR=@Uidnr, MAHNUNG=@Mahnung, SKONTO=@Skonto, KTMAIL=@Ktmail, REMAIL=@Remail, LASTCHANGEID=@Lastchangeid, SUCHCODE=@Suchcode, VERRECHNUNGSART=@Verrechnungsart, MANDATID=@Mandatid, SALDO=@Saldo, AUFTRAGSREFERENZ=@Auftragsreferenz, EMAILSYNTAX=@Emailsyntax, STEUERNR=@Steuernr, ERECHNUNG=@Erechnung
							WHERE NUMMER=@Nummer";
		// Only @Nummer is read by this statement; whatever value @Id holds has no effect on which
		// row is deleted.
		var SqlDelete = @"DELETE FROM KUNDE WHERE NUMMER=@Nummer";
		var AutoGenerateChangeSql = true;

		// The decimal 8 columns AKONTO, MAHNSPESEN and SALDO bind as Double, and the numeric 4
		// columns RABATT, VERZUGSZINSEN and SKONTO bind as Single. String sizes copy the varchar
		// lengths, for example @Uidnr 15, @Suchcode 40 and @Emailsyntax 255.
		return new TableDescription("Kunde")
		{
			SqlSelect = SqlSelect,
			SqlInsert = SqlInsert,
			SqlUpdate = SqlUpdate,
			SqlDelete = SqlDelete,
			AutoGenerateChangeSql = AutoGenerateChangeSql,
			Parameters = {
				new SqlParameterData("@Nummer", System.Data.DbType.String, 10),
				new SqlParameterData("@Id", System.Data.DbType.Int32),
				new SqlParameterData("@Person", System.Data.DbType.Int32),
				new SqlParameterData("@Zahlungsart", System.Data.DbType.String, 1),
				new SqlParameterData("@Akonto", System.Data.DbType.Double),
				new SqlParameterData("@Rechtext", System.Data.DbType.String),
				new SqlParameterData("@Formularart", System.Data.DbType.Int16),
				new SqlParameterData("@Detailliert", System.Data.DbType.String, 1),
				new SqlParameterData("@Bank", System.Data.DbType.Int32),
				new SqlParameterData("@Mahntyp", System.Data.DbType.String, 1),
				new SqlParameterData("@Rabatt", System.Data.DbType.Single),
				new SqlParameterData("@Verzugszinsen", System.Data.DbType.Single),
				new SqlParameterData("@Mahnspesen", System.Data.DbType.Double),
				new SqlParameterData("@Druckrechnung", System.Data.DbType.String, 1),
				new SqlParameterData("@Uidnr", System.Data.DbType.String, 15),
				new SqlParameterData("@Mahnung", System.Data.DbType.DateTime),
				new SqlParameterData("@Skonto", System.Data.DbType.Single),
				new SqlParameterData("@Ktmail", System.Data.DbType.String, 1),
				new SqlParameterData("@Remail", System.Data.DbType.String, 1),
				new SqlParameterData("@Lastchangeid", System.Data.DbType.Int32),
				new SqlParameterData("@Suchcode", System.Data.DbType.String, 40),
				new SqlParameterData("@Verrechnungsart", System.Data.DbType.Int16),
				new SqlParameterData("@Mandatid", System.Data.DbType.Int32),
				new SqlParameterData("@Saldo", System.Data.DbType.Double),
				new SqlParameterData("@Auftragsreferenz", System.Data.DbType.String, 40),
				new SqlParameterData("@Emailsyntax", System.Data.DbType.String, 255),
				new SqlParameterData("@Steuernr", System.Data.DbType.String, 40),
				new SqlParameterData("@Erechnung", System.Data.DbType.String, 1),
			},
			ParameterCreated = true,
		};
	}

	/// <summary>
	/// KUNDE schema, with NUMMER as the only column whose fifth argument is true. NUMMER uses the
	/// W$OBJNR name, the same one OBJEKT uses in LEISTUNGSABRECHNUNG. SALDO is the only decimal
	/// column here whose sixth argument is false, while AKONTO and MAHNSPESEN have it true.
	/// </summary>
	public static DsTable GetDsTableKunde()
	{
		return new DsTable("KUNDE")
		{
			Properties =
						{
							new RecordProperty("NUMMER" ,"varchar",10 , "W$OBJNR", true ,false, false,null),
							new RecordProperty("ID" ,"integer",4 , "W$ID", false ,false, false,null),
							new RecordProperty("PERSON" ,"integer",4 , "W$ID", false ,false, false,null),
							new RecordProperty("ZAHLUNGSART" ,"char",1 , "W$ZAHLUNGSART", false ,false, false,null),
							new RecordProperty("AKONTO" ,"decimal",8 , "W$CURRENCY_N", false ,true, false,null),
							new RecordProperty("RECHTEXT" ,"blob sub_type 1",int.MaxValue , "", false ,true, false,null),
							new RecordProperty("FORMULARART" ,"smallint",2 , "W$SHORTNUM_N", false ,true, false,null),
							new RecordProperty("DETAILLIERT" ,"char",1 , "W$BOOL_T", false ,false, false,null),
							new RecordProperty("BANK" ,"integer",4 , "W$REFID", false ,true, false,null),
							new RecordProperty("MAHNTYP" ,"char",1 , "W$MAHNTYP", false ,false, false,null),
							new RecordProperty("RABATT" ,"numeric",4 , "W$PROZENT_N", false ,true, false,null),
							new RecordProperty("VERZUGSZINSEN" ,"numeric",4 , "W$PROZENT_N", false ,true, false,null),
							new RecordProperty("MAHNSPESEN" ,"decimal",8 , "W$CURRENCY_N", false ,true, false,null),
							new RecordProperty("DRUCKRECHNUNG" ,"char",1 , "W$BOOL_T", false ,false, false,null),
							new RecordProperty("UIDNR" ,"varchar",15 , "W$UIDNR", false ,true, false,null),
							new RecordProperty("MAHNUNG" ,"timestamp",8 , "W$DATUM", false ,true, false,null),
							new RecordProperty("SKONTO" ,"numeric",4 , "W$PROZENT_N", false ,true, false,null),
							new RecordProperty("KTMAIL" ,"char",1 , "W$BOOL_F", false ,false, false,null),
							new RecordProperty("REMAIL" ,"char",1 , "W$BOOL_F", false ,false, false,null),
							new RecordProperty("LASTCHANGEID" ,"integer",4 , "W$REFID", false ,true, false,null),
							new RecordProperty("SUCHCODE" ,"varchar",40 , "W$TEXT40", false ,true, false,null),
							new RecordProperty("VERRECHNUNGSART" ,"smallint",2 , "W$SHORTNUM_N", false ,true, false,null),
							new RecordProperty("MANDATID" ,"integer",4 , "W$REFID", false ,true, false,null),
							new RecordProperty("SALDO" ,"decimal",8 , "W$CURRENCY", false ,false, false,null),
							new RecordProperty("AUFTRAGSREFERENZ" ,"varchar",40 , "W$TEXT40", false ,true, false,null),
							new RecordProperty("EMAILSYNTAX" ,"varchar",255 , "", false ,true, false,null),
							new RecordProperty("STEUERNR" ,"varchar",40 , "W$TEXT40", false ,true, false,null),
							new RecordProperty("ERECHNUNG" ,"char",1 , "W$BOOL_F", false ,false, false,null),

						}
		}; // new DsTable(
	}

	/// <summary>
	/// Converts the LEISTUNGSABRECHNUNG schema for dbVersion and uses the result as the generator.
	/// The TableDescription name "Leistungsabrechnung" is repeated in each of this table's methods,
	/// because each one constructs its own object.
	/// </summary>
	public static TableDescription GetTableLeistungsabrechnung(DbInfo dbVersion)
	{
		return new TableDescription("Leistungsabrechnung")
		{
			SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableLeistungsabrechnung()),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Unconverted counterpart of the method above, returning the plain DsTable as generator.
	/// </summary>
	public static TableDescription GetTableLeistungsabrechnung()
	{
		return new TableDescription("Leistungsabrechnung")
		{
			SqlGenerator = GetDsTableLeistungsabrechnung(),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Converts GetTableLeistungsabrechnung(), the schema-based description, not the hand-written
	/// one that follows.
	/// </summary>
	public static TableDescription GetTableLeistungsabrechnungFix(DbInfo dbVersion)
	{
		return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableLeistungsabrechnung());
	}

	/// <summary>
	/// Hand-written LEISTUNGSABRECHNUNG description keyed on ID. OBJEKT (varchar 10) and RECHNUNG,
	/// KEHRBUCH and KONTONAME (integers) are written as plain values, and none of these statements
	/// checks them against other tables.
	/// </summary>
	public static TableDescription GetTableLeistungsabrechnungFix()
	{
		var SqlSelect = @"SELECT  * 
							FROM LEISTUNGSABRECHNUNG";
		// Placeholders follow the columns one to one, ending with @Abrextra for ABREXTRA. Adding a
		// column means inserting it at matching places in the column list, the VALUES list, the
		// UPDATE SET list and Parameters.
		var SqlInsert = @"INSERT INTO LEISTUNGSABRECHNUNG (
							ID, OBJEKT, RECHNUNG, KEHRBUCH, KONTONAME, TARIFBEZ, TARIFTYP, HLPREIS, NLPREIS, MINDESTPREIS, ZUSCHLAG, VONMONAT, BISMONAT, STK, GM, KENNZAHL, EINHEITHL, EINHEITNL, PARTEIID, TARIF, ANZAHL, ISBRUTTO, DETAILTEXT, LFDNR, RECHNUNGSTEXT, PROBE, EXTRALEISTUNG, EKPREIS, EKNEBENPREIS, KEHRTAG, MITARBEITER, LASTCHANGEID, ABREXTRA)
							VALUES (
							@Id, @Objekt, @Rechnung, @Kehrbuch, @Kontoname, @Tarifbez, @Tariftyp, @Hlpreis, @Nlpreis, @Mindestpreis, @Zuschlag, @Vonmonat, @Bismonat, @Stk, @Gm, @Kennzahl, @Einheithl, @Einheitnl, @Parteiid, @Tarif, @Anzahl, @Isbrutto, @Detailtext, @Lfdnr, @Rechnungstext, @Probe, @Extraleistung, @Ekpreis, @Eknebenpreis, @Kehrtag, @Mitarbeiter, @Lastchangeid, @Abrextra)";
		// As in KONTONAME, the same @Id appears in SET and WHERE, so the key stays unchanged and
		// only the row with that ID is rewritten.
		var SqlUpdate = @"UPDATE LEISTUNGSABRECHNUNG SET
							ID=@Id, OBJEKT=@Objekt, RECHNUNG=@Rechnung, KEHRBUCH=@Kehrbuch, KONTONAME=@Kontoname, TARIFBEZ=@Tarifbez, TARIFTYP=@Tariftyp, HLPREIS=@Hlpreis, NLPREIS=@Nlpreis, MINDESTPREIS=@Mindestpreis, ZUSCHLAG=@Zuschlag, VONMONAT=@Vonmonat, BISMONAT=@Bismonat, STK=@Stk, GM=@Gm, KENNZAHL=@Kennzahl, EINHEITHL=@Einheithl, EINHEITNL=@Einheitnl, PARTEIID=@Parteiid, TARIF=@Tarif, ANZAHL=@Anzahl, ISBRUTTO=@Isbrutto, DETAILTEXT=@Detailtext, LFDNR=@Lfdnr, RECHNUNGSTEXT=@Rechnungstext, PROBE=@Probe, EXTRALEISTUNG=@Extraleistung, EKPREIS=@Ekpreis, EKNEBENPREIS=@Eknebenpreis, KEHRTAG=@Kehrtag, MITARBEITER=@Mitarbeiter, LASTCHANGEID=@Lastchangeid, ABREXTRA=@Abrextra
							WHERE ID=@Id";
		// Removes the rows whose ID equals @Id; ID is the only column whose fifth argument is true
		// in GetDsTableLeistungsabrechnung.
		var SqlDelete = @"DELETE FROM LEISTUNGSABRECHNUNG WHERE ID=@Id";
		var AutoGenerateChangeSql = true;

		// DETAILTEXT is a "blob sub_type 1" column and binds as an unsized String. ISBRUTTO and
		// LFDNR are smallints and bind as Int16, while PROBE and EXTRALEISTUNG are char(1)
		// strings. KEHRTAG and MITARBEITER keep their varchar lengths of 60 and 12.
		return new TableDescription("Leistungsabrechnung")
		{
			SqlSelect = SqlSelect,
			SqlInsert = SqlInsert,
			SqlUpdate = SqlUpdate,
			SqlDelete = SqlDelete,
			AutoGenerateChangeSql = AutoGenerateChangeSql,
			Parameters = {
				new SqlParameterData("@Id", System.Data.DbType.Int32),
				new SqlParameterData("@Objekt", System.Data.DbType.String, 10),
				new SqlParameterData("@Rechnung", System.Data.DbType.Int32),
				new SqlParameterData("@Kehrbuch", System.Data.DbType.Int32),
				new SqlParameterData("@Kontoname", System.Data.DbType.Int32),
				new SqlParameterData("@Tarifbez", System.Data.DbType.String, 80),
				new SqlParameterData("@Tariftyp", System.Data.DbType.Int16),
				new SqlParameterData("@Hlpreis", System.Data.DbType.Double),
				new SqlParameterData("@Nlpreis", System.Data.DbType.Double),
				new SqlParameterData("@Mindestpreis", System.Data.DbType.Double),
				new SqlParameterData("@Zuschlag", System.Data.DbType.Single),
				new SqlParameterData("@Vonmonat", System.Data.DbType.Int32),
				new SqlParameterData("@Bismonat", System.Data.DbType.Int32),
				new SqlParameterData("@Stk", System.Data.DbType.Single),
				new SqlParameterData("@Gm", System.Data.DbType.Single),
				new SqlParameterData("@Kennzahl", System.Data.DbType.Int16),
				new SqlParameterData("@Einheithl", System.Data.DbType.String, 10),
				new SqlParameterData("@Einheitnl", System.Data.DbType.String, 10),
				new SqlParameterData("@Parteiid", System.Data.DbType.Int32),
				new SqlParameterData("@Tarif", System.Data.DbType.String, 20),
				new SqlParameterData("@Anzahl", System.Data.DbType.Single),
				new SqlParameterData("@Isbrutto", System.Data.DbType.Int16),
				new SqlParameterData("@Detailtext", System.Data.DbType.String),
				new SqlParameterData("@Lfdnr", System.Data.DbType.Int16),
				new SqlParameterData("@Rechnungstext", System.Data.DbType.String, 255),
				new SqlParameterData("@Probe", System.Data.DbType.String, 1),
				new SqlParameterData("@Extraleistung", System.Data.DbType.String, 1),
				new SqlParameterData("@Ekpreis", System.Data.DbType.Double),
				new SqlParameterData("@Eknebenpreis", System.Data.DbType.Double),
				new SqlParameterData("@Kehrtag", System.Data.DbType.String, 60),
				new SqlParameterData("@Mitarbeiter", System.Data.DbType.String, 12),
				new SqlParameterData("@Lastchangeid", System.Data.DbType.Int32),
				new SqlParameterData("@Abrextra", System.Data.DbType.Int16),
			},
			ParameterCreated = true,
		};
	}

	/// <summary>
	/// LEISTUNGSABRECHNUNG schema. ID is the only column whose fifth argument is true, and
	/// VONMONAT, BISMONAT, DETAILTEXT and KEHRTAG have an empty fourth argument. HLPREIS, NLPREIS,
	/// MINDESTPREIS, EKPREIS and EKNEBENPREIS are decimal 8 with the sixth argument false.
	/// </summary>
	public static DsTable GetDsTableLeistungsabrechnung()
	{
		return new DsTable("LEISTUNGSABRECHNUNG")
		{
			Properties =
						{
							new RecordProperty("ID" ,"integer",4 , "W$ID", true ,false, false,null),
							new RecordProperty("OBJEKT" ,"varchar",10 , "W$OBJNR", false ,false, false,null),
							new RecordProperty("RECHNUNG" ,"integer",4 , "W$ID", false ,false, false,null),
							new RecordProperty("KEHRBUCH" ,"integer",4 , "W$REFID", false ,true, false,null),
							new RecordProperty("KONTONAME" ,"integer",4 , "W$ID", false ,false, false,null),
							new RecordProperty("TARIFBEZ" ,"varchar",80 , "W$TEXT80", false ,true, false,null),
							new RecordProperty("TARIFTYP" ,"smallint",2 , "W$SHORTNUM", false ,false, false,null),
							new RecordProperty("HLPREIS" ,"decimal",8 , "W$CURRENCY", false ,false, false,null),
							new RecordProperty("NLPREIS" ,"decimal",8 , "W$CURRENCY", false ,false, false,null),
							new RecordProperty("MINDESTPREIS" ,"decimal",8 , "W$CURRENCY", false ,false, false,null),
							new RecordProperty("ZUSCHLAG" ,"numeric",4 , "W$PROZENT", false ,false, false,null),
							new RecordProperty("VONMONAT" ,"integer",4 , "", false ,false, false,null),
							new RecordProperty("BISMONAT" ,"integer",4 , "", false ,false, false,null),
							new RecordProperty("STK" ,"numeric",4 , "W$STK", false ,false, false,null),
							new RecordProperty("GM" ,"numeric",4 , "W$STK", false ,false, false,null),
							new RecordProperty("KENNZAHL" ,"smallint",2 , "W$SHORTNUM_N", false ,true, false,null),
							new RecordProperty("EINHEITHL" ,"varchar",10 , "W$EINHEIT", false ,true, false,null),
							new RecordProperty("EINHEITNL" ,"varchar",10 , "W$EINHEIT", false ,true, false,null),
							new RecordProperty("PARTEIID" ,"integer",4 , "W$REFID", false ,true, false,null),
							new RecordProperty("TARIF" ,"varchar",20 , "W$TARNR_N", false ,true, false,null),
							new RecordProperty("ANZAHL" ,"numeric",4 , "W$STK", false ,false, false,null),
							new RecordProperty("ISBRUTTO" ,"smallint",2 , "W$ISBRUTTO", false ,false, false,null),
							new RecordProperty("DETAILTEXT" ,"blob sub_type 1",int.MaxValue , "", false ,true, false,null),
							new RecordProperty("LFDNR" ,"smallint",2 , "W$LFDNR", false ,false, false,null),
							new RecordProperty("RECHNUNGSTEXT" ,"varchar",255 , "W$TEXTLARGE", false ,true, false,null),
							new RecordProperty("PROBE" ,"char",1 , "W$BOOLX", false ,true, false,null),
							new RecordProperty("EXTRALEISTUNG" ,"char",1 , "W$BOOL_T", false ,false, false,null),
							new RecordProperty("EKPREIS" ,"decimal",8 , "W$CURRENCY", false ,false, false,null),
							new RecordProperty("EKNEBENPREIS" ,"decimal",8 , "W$CURRENCY", false ,false, false,null),
							new RecordProperty("KEHRTAG" ,"varchar",60 , "", false ,true, false,null),
							new RecordProperty("MITARBEITER" ,"varchar",12 , "W$GESELLE_12", false ,true, false,null),
							new RecordProperty("LASTCHANGEID" ,"integer",4 , "W$REFID", false ,true, false,null),
							new RecordProperty("ABREXTRA" ,"smallint",2 , "W$ABREXTRA", false ,true, false,null),

						}
		}; // new DsTable(
	}

	/// <summary>
	/// Log_activities is built here only from its schema: this overload converts
	/// GetDsTableLog_activities for dbVersion, and unlike the other three tables there is no
	/// variant carrying literal SQL.
	/// </summary>
	public static TableDescription GetTableLog_activities(DbInfo dbVersion)
	{
		return new TableDescription("Log_activities")
		{
			SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableLog_activities()),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Returns the unconverted schema as generator; this is the description that
	/// GetTableLog_activitiesFix hands to ConvertTable.
	/// </summary>
	public static TableDescription GetTableLog_activities()
	{
		return new TableDescription("Log_activities")
		{
			SqlGenerator = GetDsTableLog_activities(),
			AutoGenerateChangeSql = true,
		};
	}

	/// <summary>
	/// Like the other DbInfo methods ending in Fix, this converts the schema-based description
	/// instead of literal SQL, passing dbVersion along to ConvertTable.
	/// </summary>
	public static TableDescription GetTableLog_activitiesFix(DbInfo dbVersion)
	{
		return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableLog_activities());
	}
}
