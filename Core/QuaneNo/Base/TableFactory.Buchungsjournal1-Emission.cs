/*
 * Builds schema descriptions for the database tables BUCHUNGSJOURNAL1, CHANGES, DOKUMENT, EINGABE
 * and EMISSION. For each table, a DsTable method lists the columns as RecordProperty entries.
 * Wrapper methods then place that DsTable into a TableDescription as SqlGenerator, either directly
 * or after passing it with a DbInfo through TablesEnhanced.TableFactoryLegacy.ConvertTable. The
 * parameterless Fix methods instead set hand-written SELECT, INSERT, UPDATE and DELETE text and a
 * typed parameter list, and set ParameterCreated to true. The methods share no state, so call
 * order does not matter, and those that use new return a new object on each call.
 */
using System;
using System.Data;
using System.Data.Common;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public partial class TableFactory
	{
        #region static methods ...
        /// <summary>
        /// Erzeuge die Tabelle BUCHUNGSJOURNAL1 für die angegebene Datenbankversion
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableBuchungsjournal1(DbInfo dbVersion)
        {
            // Passes the column list from GetDsTableBuchungsjournal1 and the given database
            // version to ConvertTable and stores the result as SqlGenerator. The TableDescription
            // itself only gets its name and AutoGenerateChangeSql, so no SQL text and no
            // parameters are set here.
            return new TableDescription("Buchungsjournal1")
                { 
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableBuchungsjournal1()),
                AutoGenerateChangeSql = true
                };
        }

        /// <summary>
        /// Die Tabelle BUCHUNGSJOURNAL1 im DataDridView-Kompatiblen Format erzeugen.
        /// </summary>
        /// <returns></returns>
        public static TableDescription GetTableBuchungsjournal1()
        {
            // Has the same shape as the versioned overload, but SqlGenerator receives the
            // unconverted DsTable, so no DbInfo is involved. Code reading SqlGenerator from this
            // result gets the DsTable itself.
            return new TableDescription("Buchungsjournal1")
            {
                SqlGenerator = GetDsTableBuchungsjournal1(), // Achtung hier kommt eine DsTable raus
                AutoGenerateChangeSql =true
            };
        }

        /// <summary>
        /// Die Tabelle BUCHUNGSJOURNAL1 für die gewünschte Datenbankversion erstellen werden. 
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableBuchungsjournal1Fix(DbInfo dbVersion)
        {
            // Unlike the versioned GetTableBuchungsjournal1, this passes the whole
            // TableDescription from the parameterless overload to ConvertTable and returns
            // ConvertTable's result as it is. It does not wrap a converted DsTable in a new
            // TableDescription.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableBuchungsjournal1());
        }


            /// <summary>
            /// Nur die Befehle für SQL-Updates zurückgeben.
            /// </summary>
            /// <returns></returns>
            public static TableDescription GetTableBuchungsjournal1Fix()
        {
            // The INSERT and UPDATE name 26 columns, each paired with a parameter of the same
            // spelling in mixed case, for example BELEGNR with @Belegnr. The Parameters list holds
            // 27 entries, and the string sizes match the lengths in GetDsTableBuchungsjournal1,
            // for example @Belegnr 15 for BELEGNR varchar 15 and @Sollbez 80 for SOLLBEZ varchar
            // 80. The decimal columns BETRAG and UST get DbType.Double.
            return new TableDescription("Buchungsjournal1") 
			{
				SqlSelect = @"SELECT  * 
							FROM BUCHUNGSJOURNAL1",
				SqlInsert = @"INSERT INTO BUCHUNGSJOURNAL1 (
							ID, DATUM, FIRMA, BETRAG, UST, ISTUST, BUCHUNGSART, BELEGNR, KUNDE, RECHNUNG, ADRBUCH, LIEFERANT, USTID, SOLLKTO, HABENKTO, SOLLNR, SOLLBEZ, SOLLART, HABENNR, HABENBEZ, HABENART, TEXT, BUCHUNGSTEXT, SOLLHABEN, SOLLSICHTBAR, HABENSICHTBAR)
							VALUES (
							@Id, @Datum, @Firma, @Betrag, @Ust, @Istust, @Buchungsart, @Belegnr, @Kunde, @Rechnung, @Adrbuch, @Lieferant, @Ustid, @Sollkto, @Habenkto, @Sollnr, @Sollbez, @Sollart, @Habennr, @Habenbez, @Habenart, @Text, @Buchungstext, @Sollhaben, @Sollsichtbar, @Habensichtbar)",
				
				SqlUpdate = @"UPDATE BUCHUNGSJOURNAL1 SET
							ID=@Id, DATUM=@Datum, FIRMA=@Firma, BETRAG=@Betrag, UST=@Ust, ISTUST=@Istust, BUCHUNGSART=@Buchungsart, BELEGNR=@Belegnr, KUNDE=@Kunde, RECHNUNG=@Rechnung, ADRBUCH=@Adrbuch, LIEFERANT=@Lieferant, USTID=@Ustid, SOLLKTO=@Sollkto, HABENKTO=@Habenkto, SOLLNR=@Sollnr, SOLLBEZ=@Sollbez, SOLLART=@Sollart, HABENNR=@Habennr, HABENBEZ=@Habenbez, HABENART=@Habenart, TEXT=@Text, BUCHUNGSTEXT=@Buchungstext, SOLLHABEN=@Sollhaben, SOLLSICHTBAR=@Sollsichtbar, HABENSICHTBAR=@Habensichtbar
							WHERE ",
				
				SqlDelete = @"DELETE FROM BUCHUNGSJOURNAL1 WHERE ",

				AutoGenerateChangeSql = true,

				Parameters = 
				{
					new SqlParameterData("@Id", DbType.Int32),
					new SqlParameterData("@Datum", DbType.DateTime),
					new SqlParameterData("@Firma", DbType.Int16),
					new SqlParameterData("@Betrag", DbType.Double),
					new SqlParameterData("@Ust", DbType.Double),
					new SqlParameterData("@Brutto", DbType.Double),
					new SqlParameterData("@Istust", DbType.String, 1),
					new SqlParameterData("@Buchungsart", DbType.String, 2),
					new SqlParameterData("@Belegnr", DbType.String, 15),
					new SqlParameterData("@Kunde", DbType.String, 10),
					new SqlParameterData("@Rechnung", DbType.Int32),
					new SqlParameterData("@Adrbuch", DbType.Int32),
					new SqlParameterData("@Lieferant", DbType.String, 40),
					new SqlParameterData("@Ustid", DbType.Int32),
					new SqlParameterData("@Sollkto", DbType.Int32),
					new SqlParameterData("@Habenkto", DbType.Int32),
					new SqlParameterData("@Sollnr", DbType.String, 10),
					new SqlParameterData("@Sollbez", DbType.String, 80),
					new SqlParameterData("@Sollart", DbType.Int16),
					new SqlParameterData("@Habennr", DbType.String, 10),
					new SqlParameterData("@Habenbez", DbType.String, 80),
					new SqlParameterData("@Habenart", DbType.Int16),
					new SqlParameterData("@Text", DbType.String, 40),
					new SqlParameterData("@Buchungstext", DbType.String, 255),
					new SqlParameterData("@Sollhaben", DbType.String, 1),
					new SqlParameterData("@Sollsichtbar", DbType.String, 1),
					new SqlParameterData("@Habensichtbar", DbType.String, 1)
				}, 
				ParameterCreated = true
            };
		}


        /// <summary>
        /// Nur die Tabellendefinition BUCHUNGSJOURNAL1 im DsTable-Format (also kompatible zum DataGridView) zurückgeben. 
        /// </summary> 
        /// <returns></returns>
        public static DsTable GetDsTableBuchungsjournal1()
        {
            // Each RecordProperty gives a column name, an SQL type, a size, a W$ tag, three
            // booleans and a null last argument. The size follows the type: 4 for integer, 2 for
            // smallint, 8 for timestamp and decimal, and the length for varchar and char. Here the
            // first boolean is false for every column, ID included. BRUTTO is the only column with
            // the third boolean true and an empty tag, and its type text "double precision" is
            // joined from two words with a space. BRUTTO is also the one column absent from the
            // INSERT and UPDATE column lists of GetTableBuchungsjournal1Fix.
            return new DsTable("BUCHUNGSJOURNAL1"){ 
                Properties = {
                    new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null),
                    new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null),
                    new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false, null),
                    new RecordProperty("BETRAG", "decimal", 8, "W$SUMME", false, false, false, null),
                    new RecordProperty("UST", "decimal", 8, "W$CURRENCY", false, false, false, null),
                    new RecordProperty("BRUTTO", "double" + " " + "precision", 8, "", false, true, true, null),
                    new RecordProperty("ISTUST", "char", 1, "W$BOOL_F", false, false, false, null),
                    new RecordProperty("BUCHUNGSART", "varchar", 2, "W$BART", false, true, false, null),
                    new RecordProperty("BELEGNR", "varchar", 15, "W$BELEGNR", false, true, false, null),
                    new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR_N", false, true, false, null),
                    new RecordProperty("RECHNUNG", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("ADRBUCH", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("LIEFERANT", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("USTID", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("SOLLKTO", "integer", 4, "W$ID", false, false, false, null),
                    new RecordProperty("HABENKTO", "integer", 4, "W$ID", false, false, false, null),
                    new RecordProperty("SOLLNR", "varchar", 10, "W$SHORTNAME", false, false, false, null),
                    new RecordProperty("SOLLBEZ", "varchar", 80, "W$NAME80", false, false, false, null),
                    new RecordProperty("SOLLART", "smallint", 2, "W$KONTOART", false, false, false, null),
                    new RecordProperty("HABENNR", "varchar", 10, "W$SHORTNAME", false, false, false, null),
                    new RecordProperty("HABENBEZ", "varchar", 80, "W$NAME80", false, false, false, null),
                    new RecordProperty("HABENART", "smallint", 2, "W$KONTOART", false, false, false, null),
                    new RecordProperty("TEXT", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("BUCHUNGSTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("SOLLHABEN", "varchar", 1, "W$SOLLHABEN", false, true, false, null),
                    new RecordProperty("SOLLSICHTBAR", "char", 1, "W$BOOL_T", false, false, false, null),
                    new RecordProperty("HABENSICHTBAR", "char", 1, "W$BOOL_T", false, false, false, null)
                }
            };
		}

        /// <summary>
        /// Erzeuge die Tabelle CHANGES für die angegebene Datenbankversion
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableChanges(DbInfo dbVersion)
        {
            // CHANGES follows the same pattern as BUCHUNGSJOURNAL1. The DsTable from
            // GetDsTableChanges is converted for dbVersion and becomes the SqlGenerator of a
            // TableDescription named "Changes".
            return new TableDescription("Changes")
            { 
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableChanges()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Die Tabelle CHANGES im DataDridView-Kompatiblen Format erzeugen.
        /// </summary>
        /// <returns></returns>
        public static TableDescription GetTableChanges()
        {
            // This is the parameterless counterpart for CHANGES. The DsTable goes into
            // SqlGenerator unchanged, so the result does not depend on any DbInfo.
            return new TableDescription("Changes")
            {
                SqlGenerator = GetDsTableChanges(), // Achtung hier kommt eine DsTable raus
                AutoGenerateChangeSql =true
            };
        }

        /// <summary>
        /// Die Tabelle CHANGES für die gewünschte Datenbankversion erstellen werden. 
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableChangesFix(DbInfo dbVersion)
        {
            // Converts the complete TableDescription from the parameterless GetTableChanges for
            // dbVersion and returns ConvertTable's result directly.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableChanges());
        }


            /// <summary>
            /// Nur die Befehle für SQL-Updates zurückgeben.
            /// </summary>
            /// <returns></returns>
            public static TableDescription GetTableChangesFix()
        {
            // UPDATE and DELETE find the row by ID=@Id, which matches the ID column, the only one
            // with the first boolean set in GetDsTableChanges. UPDATE also writes ID from the same
            // @Id, so the key value stays the same. @Data is the only parameter without a size, in
            // line with the DATA column sized int.MaxValue. The nine parameters follow the column
            // order of the INSERT.
            return new TableDescription("Changes") 
			{
				SqlSelect = @"SELECT  * 
							FROM CHANGES",
				SqlInsert = @"INSERT INTO CHANGES (
							ID, TRANSID, TABID, STATE, REFERENZID, DATA, ERRORMESS, CNT, DATUM)
							VALUES (
							@Id, @Transid, @Tabid, @State, @Referenzid, @Data, @Errormess, @Cnt, @Datum)",
				
				SqlUpdate = @"UPDATE CHANGES SET
							ID=@Id, TRANSID=@Transid, TABID=@Tabid, STATE=@State, REFERENZID=@Referenzid, DATA=@Data, ERRORMESS=@Errormess, CNT=@Cnt, DATUM=@Datum
							WHERE ID=@Id",
				
				SqlDelete = @"DELETE FROM CHANGES WHERE ID=@Id",

				AutoGenerateChangeSql = true,

				Parameters = 
				{
					new SqlParameterData("@Id", DbType.Int32),
					new SqlParameterData("@Transid", DbType.Int32),
					new SqlParameterData("@Tabid", DbType.Int16),
					new SqlParameterData("@State", DbType.Int16),
					new SqlParameterData("@Referenzid", DbType.Int32),
					new SqlParameterData("@Data", DbType.String),
					new SqlParameterData("@Errormess", DbType.String, 255),
					new SqlParameterData("@Cnt", DbType.Int16),
					new SqlParameterData("@Datum", DbType.DateTime)
				}, 
				ParameterCreated = true
            };
		}


        /// <summary>
        /// Nur die Tabellendefinition CHANGES im DsTable-Format (also kompatible zum DataGridView) zurückgeben. 
        /// </summary> 
        /// <returns></returns>
        public static DsTable GetDsTableChanges()
        {
            // ID is the only column here whose first boolean is true, and that column is the key
            // in the hand-written UPDATE and DELETE of GetTableChangesFix. The type of DATA is
            // joined from three words into "blob sub_type 1" and its size is int.MaxValue. DATA
            // and DATUM carry an empty tag.
            return new DsTable("CHANGES"){ 
                Properties = {
                    new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null),
                    new RecordProperty("TRANSID", "integer", 4, "W$ID", false, false, false, null),
                    new RecordProperty("TABID", "smallint", 2, "W$SHORTID", false, false, false, null),
                    new RecordProperty("STATE", "smallint", 2, "W$SHORTID", false, false, false, null),
                    new RecordProperty("REFERENZID", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("DATA", "blob" + " " + "sub_type" + " " + "1", int.MaxValue, "", false, true, false, null),
                    new RecordProperty("ERRORMESS", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("CNT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
                    new RecordProperty("DATUM", "timestamp", 8, "", false, true, false, null)
                }
            };
		}

        /// <summary>
        /// Erzeuge die Tabelle DOKUMENT für die angegebene Datenbankversion
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableDokument(DbInfo dbVersion)
        {
            // Builds the DOKUMENT description for a database version. The columns from
            // GetDsTableDokument are converted for dbVersion and kept as SqlGenerator.
            return new TableDescription("Dokument")
            { 
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableDokument()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Die Tabelle DOKUMENT im DataDridView-Kompatiblen Format erzeugen.
        /// </summary>
        /// <returns></returns>
        public static TableDescription GetTableDokument()
        {
            // Returns DOKUMENT with the raw DsTable as SqlGenerator. This is the form that the
            // DbInfo-taking GetTableDokumentFix hands to ConvertTable.
            return new TableDescription("Dokument")
            {
                SqlGenerator = GetDsTableDokument(), // Achtung hier kommt eine DsTable raus
                AutoGenerateChangeSql =true
            };
        }

        /// <summary>
        /// Die Tabelle DOKUMENT für die gewünschte Datenbankversion erstellen werden. 
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableDokumentFix(DbInfo dbVersion)
        {
            // Passes the TableDescription from GetTableDokument(), not the bare DsTable, to
            // ConvertTable and returns what it produces.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableDokument());
        }


            /// <summary>
            /// Nur die Befehle für SQL-Updates zurückgeben.
            /// </summary>
            /// <returns></returns>
            public static TableDescription GetTableDokumentFix()
        {
            // The hand-written SQL for DOKUMENT is keyed on ID=@Id. The seven parameters mirror
            // the seven columns of GetDsTableDokument in order, and the string sizes come from the
            // varchar lengths: @Pfad and @Gruppe 255, @Objekt 10, @Titel 40.
            return new TableDescription("Dokument") 
			{
				SqlSelect = @"SELECT  * 
							FROM DOKUMENT",
				SqlInsert = @"INSERT INTO DOKUMENT (
							ID, OBJEKT, PFAD, TITEL, ERFASSUNG, LASTCHANGEID, GRUPPE)
							VALUES (
							@Id, @Objekt, @Pfad, @Titel, @Erfassung, @Lastchangeid, @Gruppe)",
				
				SqlUpdate = @"UPDATE DOKUMENT SET
							ID=@Id, OBJEKT=@Objekt, PFAD=@Pfad, TITEL=@Titel, ERFASSUNG=@Erfassung, LASTCHANGEID=@Lastchangeid, GRUPPE=@Gruppe
							WHERE ID=@Id",
				
				SqlDelete = @"DELETE FROM DOKUMENT WHERE ID=@Id",

				AutoGenerateChangeSql = true,

				Parameters = 
				{
					new SqlParameterData("@Id", DbType.Int32),
					new SqlParameterData("@Objekt", DbType.String, 10),
					new SqlParameterData("@Pfad", DbType.String, 255),
					new SqlParameterData("@Titel", DbType.String, 40),
					new SqlParameterData("@Erfassung", DbType.DateTime),
					new SqlParameterData("@Lastchangeid", DbType.Int32),
					new SqlParameterData("@Gruppe", DbType.String, 255)
				}, 
				ParameterCreated = true
            };
		}


        /// <summary>
        /// Nur die Tabellendefinition DOKUMENT im DsTable-Format (also kompatible zum DataGridView) zurückgeben. 
        /// </summary> 
        /// <returns></returns>
        public static DsTable GetDsTableDokument()
        {
            // Only ID has the first boolean true. OBJEKT and PFAD have the second boolean false
            // like ID, while TITEL, ERFASSUNG, LASTCHANGEID and GRUPPE have it true. LASTCHANGEID
            // uses the W$REFID tag that also appears on CHANGES.REFERENZID.
            return new DsTable("DOKUMENT"){ 
                Properties = {
                    new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null),
                    new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false, null),
                    new RecordProperty("PFAD", "varchar", 255, "W$PFAD", false, false, false, null),
                    new RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("ERFASSUNG", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("GRUPPE", "varchar", 255, "W$TEXTLARGE", false, true, false, null)
                }
            };
		}

        /// <summary>
        /// Erzeuge die Tabelle EINGABE für die angegebene Datenbankversion
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableEingabe(DbInfo dbVersion)
        {
            // Builds EINGABE for a database version. The columns come from GetDsTableEingabe and
            // are converted with dbVersion before being stored as SqlGenerator.
            return new TableDescription("Eingabe")
            { 
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableEingabe()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Die Tabelle EINGABE im DataDridView-Kompatiblen Format erzeugen.
        /// </summary>
        /// <returns></returns>
        public static TableDescription GetTableEingabe()
        {
            // Returns the unconverted EINGABE description, with SqlGenerator holding the DsTable
            // itself.
            return new TableDescription("Eingabe")
            {
                SqlGenerator = GetDsTableEingabe(), // Achtung hier kommt eine DsTable raus
                AutoGenerateChangeSql =true
            };
        }

        /// <summary>
        /// Die Tabelle EINGABE für die gewünschte Datenbankversion erstellen werden. 
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableEingabeFix(DbInfo dbVersion)
        {
            // Converts the parameterless EINGABE TableDescription for dbVersion and returns the
            // result unchanged.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableEingabe());
        }


            /// <summary>
            /// Nur die Befehle für SQL-Updates zurückgeben.
            /// </summary>
            /// <returns></returns>
            public static TableDescription GetTableEingabeFix()
        {
            // The four-column SQL for EINGABE is keyed on ID=@Id. @Wert 255 and @Kennung 10 match
            // the varchar lengths of WERT and KENNUNG, and @Typ is Int16 for the smallint column
            // TYP.
            return new TableDescription("Eingabe") 
			{
				SqlSelect = @"SELECT  * 
							FROM EINGABE",
				SqlInsert = @"INSERT INTO EINGABE (
							ID, WERT, TYP, KENNUNG)
							VALUES (
							@Id, @Wert, @Typ, @Kennung)",
				
				SqlUpdate = @"UPDATE EINGABE SET
							ID=@Id, WERT=@Wert, TYP=@Typ, KENNUNG=@Kennung
							WHERE ID=@Id",
				
				SqlDelete = @"DELETE FROM EINGABE WHERE ID=@Id",

				AutoGenerateChangeSql = true,

				Parameters = 
				{
					new SqlParameterData("@Id", DbType.Int32),
					new SqlParameterData("@Wert", DbType.String, 255),
					new SqlParameterData("@Typ", DbType.Int16),
					new SqlParameterData("@Kennung", DbType.String, 10)
				}, 
				ParameterCreated = true
            };
		}


        /// <summary>
        /// Nur die Tabellendefinition EINGABE im DsTable-Format (also kompatible zum DataGridView) zurückgeben. 
        /// </summary> 
        /// <returns></returns>
        public static DsTable GetDsTableEingabe()
        {
            // ID has the first boolean true and serves as the key in GetTableEingabeFix. TYP and
            // ID have the second boolean false, while WERT and KENNUNG have it true.
            return new DsTable("EINGABE"){ 
                Properties = {
                    new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null),
                    new RecordProperty("WERT", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("TYP", "smallint", 2, "W$SHORTNUM", false, false, false, null),
                    new RecordProperty("KENNUNG", "varchar", 10, "W$OBJNR_N", false, true, false, null)
                }
            };
		}

        /// <summary>
        /// Erzeuge die Tabelle EMISSION für die angegebene Datenbankversion
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableEmission(DbInfo dbVersion)
        {
            // Builds EMISSION for a database version. The columns from GetDsTableEmission are
            // converted with dbVersion and stored as SqlGenerator.
            return new TableDescription("Emission")
            { 
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableEmission()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Die Tabelle EMISSION im DataDridView-Kompatiblen Format erzeugen.
        /// </summary>
        /// <returns></returns>
        public static TableDescription GetTableEmission()
        {
            // Returns EMISSION with the unconverted DsTable from GetDsTableEmission as
            // SqlGenerator.
            return new TableDescription("Emission")
            {
                SqlGenerator = GetDsTableEmission(), // Achtung hier kommt eine DsTable raus
                AutoGenerateChangeSql =true
            };
        }

        /// <summary>
        /// Die Tabelle EMISSION für die gewünschte Datenbankversion erstellen werden. 
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static TableDescription GetTableEmissionFix(DbInfo dbVersion)
        {
            // Like the other versioned Fix methods, passes the whole TableDescription from
            // GetTableEmission() to ConvertTable with dbVersion and returns its result as it is.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableEmission());
        }
        #endregion

    }
}
