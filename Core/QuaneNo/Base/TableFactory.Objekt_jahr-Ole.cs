/*
 * Describes three database tables, OBJEKT_JAHR, OBJEKT_JAHR_RECH and OLE, as TableDescription
 * objects that other code uses to read and write rows. A table can be described in two ways. The
 * "Fix" form spells out its SELECT, INSERT, UPDATE and DELETE text and a typed parameter list. The
 * other form sets SqlGenerator to a DsTable column schema, which can first be passed through
 * TableFactoryLegacy.ConvertTable for a given DbInfo. The schemas and the written SQL are kept in
 * step only by hand, so a column added or resized in one must be changed in the other. Each method
 * returns a new object, so callers share no state.
 */
using MeldaVex;
using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;

namespace QuaneNo.Base
{
    public partial class TableFactory
    {
		public static TableDescription GetTableObjekt_jahrFix()
		{
			// The UPDATE binds @Id both in SET and in WHERE, so it writes back the ID it matched
			// and cannot move a row to a new key. An update whose @Id matches no row changes
			// nothing. DELETE also keys on ID alone. SELECT * returns columns in the database's
			// order, not in the order of the lists below. @Kehrbuchtext is the only string
			// parameter here without a length, matching the text blob column in the schema whose
			// size is int.MaxValue.
			return new TableDescription("Objekt_jahr")
			{
                SqlSelect = """
							SELECT  * 
							FROM OBJEKT_JAHR
							""",
                SqlInsert = """
							INSERT INTO OBJEKT_JAHR (
							ID, OBJEKT, JAHR, KEHRBUCHTEXT, KUNDE, ALIQUOT, JAHRESABSCHLUSS, FIRMA, MODUS, PAUSCHALBETRAG, ABRECHNEN, AKTIVIERT, PREISKLASSE, OBJGEB, QUITTIERUNG, SAMMELNR, LASTCHANGEID, ARBEITSSTATUS, ROUTE, ROUTE2, ROUTE3, MITARBEITER, MITARBEITER2, MITARBEITER3, LASTCHANGED, OBJEKTID, KEHRBUCH, TERMINFIXIERUNG, KONTROLLEKEHRUNG, TERMINSTATUS, BEWOHNER, SUCHCODE, KEHRKARTE, DRUCKTERMINE, DRUCKKEHRTERMINE, KEHRKUNDE, PERADRESSE, TOURFOLGE, TOUR1, TOUR2, TOUR3, TOUR4, TOUR5, TOUR6, SORT1, SORT2, SORT3, SORT4, SORT5, SORT6, KEHRGANG, STARTSTATUS)
							VALUES (
							@Id, @Objekt, @Jahr, @Kehrbuchtext, @Kunde, @Aliquot, @Jahresabschluss, @Firma, @Modus, @Pauschalbetrag, @Abrechnen, @Aktiviert, @Preisklasse, @Objgeb, @Quittierung, @Sammelnr, @Lastchangeid, @Arbeitsstatus, @Route, @Route2, @Route3, @Mitarbeiter, @Mitarbeiter2, @Mitarbeiter3, @Lastchanged, @Objektid, @Kehrbuch, @Terminfixierung, @Kontrollekehrung, @Terminstatus, @Bewohner, @Suchcode, @Kehrkarte, @Drucktermine, @Druckkehrtermine, @Kehrkunde, @Peradresse, @Tourfolge, @Tour1, @Tour2, @Tour3, @Tour4, @Tour5, @Tour6, @Sort1, @Sort2, @Sort3, @Sort4, @Sort5, @Sort6, @Kehrgang, @Startstatus)
							""",
                SqlUpdate = """
							UPDATE OBJEKT_JAHR SET
							ID=@Id, OBJEKT=@Objekt, JAHR=@Jahr, KEHRBUCHTEXT=@Kehrbuchtext, KUNDE=@Kunde, ALIQUOT=@Aliquot, JAHRESABSCHLUSS=@Jahresabschluss, FIRMA=@Firma, MODUS=@Modus, PAUSCHALBETRAG=@Pauschalbetrag, ABRECHNEN=@Abrechnen, AKTIVIERT=@Aktiviert, PREISKLASSE=@Preisklasse, OBJGEB=@Objgeb, QUITTIERUNG=@Quittierung, SAMMELNR=@Sammelnr, LASTCHANGEID=@Lastchangeid, ARBEITSSTATUS=@Arbeitsstatus, ROUTE=@Route, ROUTE2=@Route2, ROUTE3=@Route3, MITARBEITER=@Mitarbeiter, MITARBEITER2=@Mitarbeiter2, MITARBEITER3=@Mitarbeiter3, LASTCHANGED=@Lastchanged, OBJEKTID=@Objektid, KEHRBUCH=@Kehrbuch, TERMINFIXIERUNG=@Terminfixierung, KONTROLLEKEHRUNG=@Kontrollekehrung, TERMINSTATUS=@Terminstatus, BEWOHNER=@Bewohner, SUCHCODE=@Suchcode, KEHRKARTE=@Kehrkarte, DRUCKTERMINE=@Drucktermine, DRUCKKEHRTERMINE=@Druckkehrtermine, KEHRKUNDE=@Kehrkunde, PERADRESSE=@Peradresse, TOURFOLGE=@Tourfolge, TOUR1=@Tour1, TOUR2=@Tour2, TOUR3=@Tour3, TOUR4=@Tour4, TOUR5=@Tour5, TOUR6=@Tour6, SORT1=@Sort1, SORT2=@Sort2, SORT3=@Sort3, SORT4=@Sort4, SORT5=@Sort5, SORT6=@Sort6, KEHRGANG=@Kehrgang, STARTSTATUS=@Startstatus
							WHERE ID=@Id
							""",
                SqlDelete = """
							DELETE FROM OBJEKT_JAHR WHERE ID=@Id
							""",
                AutoGenerateChangeSql = true,
                Parameters =
				{
                    new SqlParameterData("@Id", System.Data.DbType.Int32),
                    new SqlParameterData("@Objekt", System.Data.DbType.String, 10),
                    new SqlParameterData("@Jahr", System.Data.DbType.Int16),
                    new SqlParameterData("@Kehrbuchtext", System.Data.DbType.String),
                    new SqlParameterData("@Kunde", System.Data.DbType.String, 10),
                    new SqlParameterData("@Aliquot", System.Data.DbType.String, 1),
                    new SqlParameterData("@Jahresabschluss", System.Data.DbType.String, 1),
                    new SqlParameterData("@Firma", System.Data.DbType.Int16),
                    new SqlParameterData("@Modus", System.Data.DbType.Int16),
                    new SqlParameterData("@Pauschalbetrag", System.Data.DbType.Double),
                    new SqlParameterData("@Abrechnen", System.Data.DbType.String, 1),
                    new SqlParameterData("@Aktiviert", System.Data.DbType.String, 1),
                    new SqlParameterData("@Preisklasse", System.Data.DbType.Int16),
                    new SqlParameterData("@Objgeb", System.Data.DbType.Single),
                    new SqlParameterData("@Quittierung", System.Data.DbType.String, 1),
                    new SqlParameterData("@Sammelnr", System.Data.DbType.String, 10),
                    new SqlParameterData("@Lastchangeid", System.Data.DbType.Int32),
                    new SqlParameterData("@Arbeitsstatus", System.Data.DbType.String, 12),
                    new SqlParameterData("@Route", System.Data.DbType.Int32),
                    new SqlParameterData("@Route2", System.Data.DbType.Int32),
                    new SqlParameterData("@Route3", System.Data.DbType.Int32),
                    new SqlParameterData("@Mitarbeiter", System.Data.DbType.String, 1),
                    new SqlParameterData("@Mitarbeiter2", System.Data.DbType.String, 1),
                    new SqlParameterData("@Mitarbeiter3", System.Data.DbType.String, 1),
                    new SqlParameterData("@Lastchanged", System.Data.DbType.DateTime),
                    new SqlParameterData("@Objektid", System.Data.DbType.Int32),
                    new SqlParameterData("@Kehrbuch", System.Data.DbType.String, 10),
                    new SqlParameterData("@Terminfixierung", System.Data.DbType.Int16),
                    new SqlParameterData("@Kontrollekehrung", System.Data.DbType.Int16),
                    new SqlParameterData("@Terminstatus", System.Data.DbType.String, 7),
                    new SqlParameterData("@Bewohner", System.Data.DbType.Int32),
                    new SqlParameterData("@Suchcode", System.Data.DbType.String, 40),
                    new SqlParameterData("@Kehrkarte", System.Data.DbType.String, 1),
                    new SqlParameterData("@Drucktermine", System.Data.DbType.String, 1),
                    new SqlParameterData("@Druckkehrtermine", System.Data.DbType.String, 1),
                    new SqlParameterData("@Kehrkunde", System.Data.DbType.String, 1),
                    new SqlParameterData("@Peradresse", System.Data.DbType.String, 1),
                    new SqlParameterData("@Tourfolge", System.Data.DbType.String, 10),
                    new SqlParameterData("@Tour1", System.Data.DbType.Int16),
                    new SqlParameterData("@Tour2", System.Data.DbType.Int16),
                    new SqlParameterData("@Tour3", System.Data.DbType.Int16),
                    new SqlParameterData("@Tour4", System.Data.DbType.Int16),
                    new SqlParameterData("@Tour5", System.Data.DbType.Int16),
                    new SqlParameterData("@Tour6", System.Data.DbType.Int16),
                    new SqlParameterData("@Sort1", System.Data.DbType.Double),
                    new SqlParameterData("@Sort2", System.Data.DbType.Double),
                    new SqlParameterData("@Sort3", System.Data.DbType.Double),
                    new SqlParameterData("@Sort4", System.Data.DbType.Double),
                    new SqlParameterData("@Sort5", System.Data.DbType.Double),
                    new SqlParameterData("@Sort6", System.Data.DbType.Double),
                    new SqlParameterData("@Kehrgang", System.Data.DbType.String, 12),
                    new SqlParameterData("@Startstatus", System.Data.DbType.String, 12)
                },
                ParameterCreated = true
			};
		}



        /// <summary>
        /// Column schema of OBJEKT_JAHR, with 52 entries matching the 52 parameters of
        /// GetTableObjekt_jahrFix. Each RecordProperty takes the column name, its SQL type, a size,
        /// a domain name (empty for some columns) and three flags. The first flag is true only for
        /// ID, the column the written UPDATE and DELETE key on. The third flag is false in every
        /// entry here. For varchar and char the size is a character count that reappears as the
        /// parameter size. For numeric types it is a storage width, such as smallint 2, integer 4
        /// and timestamp 8.
        /// </summary>
        public static DsTable GetDsTableObjekt_jahr()
        {
            // The types map one to one onto the DbType list of GetTableObjekt_jahrFix: smallint to
            // Int16, integer to Int32, timestamp to DateTime, char and varchar to String, and
            // decimal to Double. numeric 4 maps to Single, as for OBJGEB and @Objgeb. SORT1 to
            // SORT6 are decimal with size 4 but still map to Double. "blob sub_type 1" is the
            // Firebird text blob type; it is given size int.MaxValue because it has no fixed
            // length.
            return new DsTable("OBJEKT_JAHR")
            {
                Properties = 
                {
                    new RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
					new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false),
					new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false),
					new RecordProperty("KEHRBUCHTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false),
					new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR", false, false, false),
					new RecordProperty("ALIQUOT", "char", 1, "W$BOOL_F", false, false, false),
					new RecordProperty("JAHRESABSCHLUSS", "char", 1, "W$BOOL_F", false, false, false),
					new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false),
					new RecordProperty("MODUS", "smallint", 2, "W$MODUS", false, false, false),
					new RecordProperty("PAUSCHALBETRAG", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("ABRECHNEN", "char", 1, "W$BOOL_T", false, false, false),
					new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false),
					new RecordProperty("PREISKLASSE", "smallint", 2, "W$SHORTID", false, false, false),
					new RecordProperty("OBJGEB", "numeric", 4, "W$PROZENT_N", false, true, false),
					new RecordProperty("QUITTIERUNG", "char", 1, "W$BOOL_F", false, false, false),
					new RecordProperty("SAMMELNR", "varchar", 10, "W$SAMMELNR", false, false, false),
					new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("ARBEITSSTATUS", "varchar", 12, "", false, true, false),
					new RecordProperty("ROUTE", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("ROUTE2", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("ROUTE3", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false),
					new RecordProperty("MITARBEITER2", "char", 1, "W$GESELLE_N", false, true, false),
					new RecordProperty("MITARBEITER3", "char", 1, "W$GESELLE_N", false, true, false),
					new RecordProperty("LASTCHANGED", "timestamp", 8, "W$DATUM", false, true, false),
					new RecordProperty("OBJEKTID", "integer", 4, "W$ID", false, false, false),
					new RecordProperty("KEHRBUCH", "varchar", 10, "W$KEHRBUCH", false, true, false),
					new RecordProperty("TERMINFIXIERUNG", "smallint", 2, "W$SHORTNUM_N", false, true, false),
					new RecordProperty("KONTROLLEKEHRUNG", "smallint", 2, "W$SHORTNUM_N", false, true, false),
					new RecordProperty("TERMINSTATUS", "varchar", 7, "", false, true, false),
					new RecordProperty("BEWOHNER", "integer", 4, "W$ID", false, false, false),
					new RecordProperty("SUCHCODE", "varchar", 40, "W$TEXT40", false, true, false),
					new RecordProperty("KEHRKARTE", "char", 1, "W$BOOL_T", false, false, false),
					new RecordProperty("DRUCKTERMINE", "char", 1, "W$BOOL_F", false, false, false),
					new RecordProperty("DRUCKKEHRTERMINE", "char", 1, "W$BOOL_F", false, false, false),
					new RecordProperty("KEHRKUNDE", "char", 1, "W$BOOL_T", false, false, false),
					new RecordProperty("PERADRESSE", "char", 1, "W$BOOL_F", false, false, false),
					new RecordProperty("TOURFOLGE", "varchar", 10, "W$KEHRBUCH", false, true, false),
					new RecordProperty("TOUR1", "smallint", 2, "W$SHORTID_REF", false, true, false),
					new RecordProperty("TOUR2", "smallint", 2, "W$SHORTID_REF", false, true, false),
					new RecordProperty("TOUR3", "smallint", 2, "W$SHORTID_REF", false, true, false),
					new RecordProperty("TOUR4", "smallint", 2, "W$SHORTID_REF", false, true, false),
					new RecordProperty("TOUR5", "smallint", 2, "W$SHORTID_REF", false, true, false),
					new RecordProperty("TOUR6", "smallint", 2, "W$SHORTID_REF", false, true, false),
					new RecordProperty("SORT1", "decimal", 4, "W$SORT", false, true, false),
					new RecordProperty("SORT2", "decimal", 4, "W$SORT", false, true, false),
					new RecordProperty("SORT3", "decimal", 4, "W$SORT", false, true, false),
					new RecordProperty("SORT4", "decimal", 4, "W$SORT", false, true, false),
					new RecordProperty("SORT5", "decimal", 4, "W$SORT", false, true, false),
					new RecordProperty("SORT6", "decimal", 4, "W$SORT", false, true, false),
					new RecordProperty("KEHRGANG", "varchar", 12, "", false, true, false),
					new RecordProperty("STARTSTATUS", "varchar", 12, "", false, true, false)
                }
            };
        }
		/// <summary>
		/// Schema-backed description of OBJEKT_JAHR_RECH for a given database. The DsTable from
		/// GetDsTableObjekt_jahr_rech goes through TableFactoryLegacy.ConvertTable with dbVersion,
		/// and the result becomes the SqlGenerator. No SQL text or parameters are set here, so
		/// edits to the schema reach this description without further changes.
		/// </summary>
		public static TableDescription GetTableObjekt_jahr_rech(DbInfo dbVersion)
		{
			// This name string is shared by all four description factories for this table, so they
			// describe one logical table whichever path a caller picks.
			return new TableDescription("Objekt_jahr_rech")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableObjekt_jahr_rech()),
                AutoGenerateChangeSql = true
			};
		}
            
		/// <summary>
		/// Overload without a DbInfo. It hands the DsTable straight to SqlGenerator without calling
		/// ConvertTable, so no adjustment for a database version takes place. This description is
		/// also what GetTableObjekt_jahr_rechFix(DbInfo) converts.
		/// </summary>
		public static TableDescription GetTableObjekt_jahr_rech()
		{
			return new TableDescription("Objekt_jahr_rech")
			{
				SqlGenerator = GetDsTableObjekt_jahr_rech(),
                AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// This overload does not start from the written SQL of the parameterless
		/// GetTableObjekt_jahr_rechFix. Instead it converts the schema-backed description from
		/// GetTableObjekt_jahr_rech(), using the ConvertTable overload that takes and returns a
		/// TableDescription. By contrast, GetTableObjekt_jahr_rech(DbInfo) converts the DsTable
		/// first and then wraps it.
		/// </summary>
		public static TableDescription GetTableObjekt_jahr_rechFix(DbInfo dbVersion)
		{
            // The result is whatever ConvertTable returns; this method sets no SQL text or
            // parameters on it.
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableObjekt_jahr_rech());
		}
		/// <summary>
		/// Written description of OBJEKT_JAHR_RECH. Its 33 parameters line up one to one, in order,
		/// with the INSERT column list and with the entries of GetDsTableObjekt_jahr_rech. The
		/// numbering differs between groups: NETTO has an unnumbered column plus NETTO1 to NETTO12,
		/// 13 in all, while BETRAG and ANZ run from 0 to 5, six each. Month columns are smallint
		/// and map to Int16, decimal 8 maps to Double, and the numeric 4 ANZ columns map to Single.
		/// </summary>
		public static TableDescription GetTableObjekt_jahr_rechFix()
		{
			// UPDATE and DELETE match on ID only, and SET writes back the same @Id it matched, so
			// the key stays as it was. A new numbered column, for example NETTO13, would need
			// entries in the INSERT columns, the VALUES list, the SET list, Parameters and the
			// schema.
			return new TableDescription("Objekt_jahr_rech")
			{
                SqlSelect = """
							SELECT  * 
							FROM OBJEKT_JAHR_RECH
							""",
                SqlInsert = """
							INSERT INTO OBJEKT_JAHR_RECH (
							ID, OBJEKT, JAHR, VONMONAT, ABRMONAT, ABRMONATMAX, OBJGEBMONAT, LASTCHANGEID, NETTO, NETTO1, NETTO2, NETTO3, NETTO4, NETTO5, NETTO6, NETTO7, NETTO8, NETTO9, NETTO10, NETTO11, NETTO12, BETRAG0, BETRAG1, BETRAG2, BETRAG3, BETRAG4, BETRAG5, ANZ0, ANZ1, ANZ2, ANZ3, ANZ4, ANZ5)
							VALUES (
							@Id, @Objekt, @Jahr, @Vonmonat, @Abrmonat, @Abrmonatmax, @Objgebmonat, @Lastchangeid, @Netto, @Netto1, @Netto2, @Netto3, @Netto4, @Netto5, @Netto6, @Netto7, @Netto8, @Netto9, @Netto10, @Netto11, @Netto12, @Betrag0, @Betrag1, @Betrag2, @Betrag3, @Betrag4, @Betrag5, @Anz0, @Anz1, @Anz2, @Anz3, @Anz4, @Anz5)
							""",
                SqlUpdate = """
							UPDATE OBJEKT_JAHR_RECH SET
							ID=@Id, OBJEKT=@Objekt, JAHR=@Jahr, VONMONAT=@Vonmonat, ABRMONAT=@Abrmonat, ABRMONATMAX=@Abrmonatmax, OBJGEBMONAT=@Objgebmonat, LASTCHANGEID=@Lastchangeid, NETTO=@Netto, NETTO1=@Netto1, NETTO2=@Netto2, NETTO3=@Netto3, NETTO4=@Netto4, NETTO5=@Netto5, NETTO6=@Netto6, NETTO7=@Netto7, NETTO8=@Netto8, NETTO9=@Netto9, NETTO10=@Netto10, NETTO11=@Netto11, NETTO12=@Netto12, BETRAG0=@Betrag0, BETRAG1=@Betrag1, BETRAG2=@Betrag2, BETRAG3=@Betrag3, BETRAG4=@Betrag4, BETRAG5=@Betrag5, ANZ0=@Anz0, ANZ1=@Anz1, ANZ2=@Anz2, ANZ3=@Anz3, ANZ4=@Anz4, ANZ5=@Anz5
							WHERE ID=@Id
							""",
                SqlDelete = """
							DELETE FROM OBJEKT_JAHR_RECH WHERE ID=@Id
							""",
                AutoGenerateChangeSql = true,
                Parameters =
				{
                    new SqlParameterData("@Id", System.Data.DbType.Int32),
                    new SqlParameterData("@Objekt", System.Data.DbType.String, 10),
                    new SqlParameterData("@Jahr", System.Data.DbType.Int16),
                    new SqlParameterData("@Vonmonat", System.Data.DbType.Int16),
                    new SqlParameterData("@Abrmonat", System.Data.DbType.Int16),
                    new SqlParameterData("@Abrmonatmax", System.Data.DbType.Int16),
                    new SqlParameterData("@Objgebmonat", System.Data.DbType.Int16),
                    new SqlParameterData("@Lastchangeid", System.Data.DbType.Int32),
                    new SqlParameterData("@Netto", System.Data.DbType.Double),
                    new SqlParameterData("@Netto1", System.Data.DbType.Double),
                    new SqlParameterData("@Netto2", System.Data.DbType.Double),
                    new SqlParameterData("@Netto3", System.Data.DbType.Double),
                    new SqlParameterData("@Netto4", System.Data.DbType.Double),
                    new SqlParameterData("@Netto5", System.Data.DbType.Double),
                    new SqlParameterData("@Netto6", System.Data.DbType.Double),
                    new SqlParameterData("@Netto7", System.Data.DbType.Double),
                    new SqlParameterData("@Netto8", System.Data.DbType.Double),
                    new SqlParameterData("@Netto9", System.Data.DbType.Double),
                    new SqlParameterData("@Netto10", System.Data.DbType.Double),
                    new SqlParameterData("@Netto11", System.Data.DbType.Double),
                    new SqlParameterData("@Netto12", System.Data.DbType.Double),
                    new SqlParameterData("@Betrag0", System.Data.DbType.Double),
                    new SqlParameterData("@Betrag1", System.Data.DbType.Double),
                    new SqlParameterData("@Betrag2", System.Data.DbType.Double),
                    new SqlParameterData("@Betrag3", System.Data.DbType.Double),
                    new SqlParameterData("@Betrag4", System.Data.DbType.Double),
                    new SqlParameterData("@Betrag5", System.Data.DbType.Double),
                    new SqlParameterData("@Anz0", System.Data.DbType.Single),
                    new SqlParameterData("@Anz1", System.Data.DbType.Single),
                    new SqlParameterData("@Anz2", System.Data.DbType.Single),
                    new SqlParameterData("@Anz3", System.Data.DbType.Single),
                    new SqlParameterData("@Anz4", System.Data.DbType.Single),
                    new SqlParameterData("@Anz5", System.Data.DbType.Single)
                },
                ParameterCreated = true
			};
		}



        /// <summary>
        /// Column schema of OBJEKT_JAHR_RECH, read by both schema-backed factories above. As in the
        /// OBJEKT_JAHR schema, only ID has the first flag set, and the third flag is false
        /// throughout. The six ANZ columns are the only ones here with an empty domain name.
        /// </summary>
        public static DsTable GetDsTableObjekt_jahr_rech()
        {
            // The second flag is false for ID, OBJEKT, JAHR and the four smallint month columns
            // VONMONAT, ABRMONAT, ABRMONATMAX and OBJGEBMONAT. It is true for every column from
            // LASTCHANGEID on.
            return new DsTable("OBJEKT_JAHR_RECH")
            {
                Properties = 
                {
                    new RecordProperty("ID", "integer", 4, "W$ID", true, false, false),
					new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false),
					new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false),
					new RecordProperty("VONMONAT", "smallint", 2, "W$MONAT", false, false, false),
					new RecordProperty("ABRMONAT", "smallint", 2, "W$MONAT", false, false, false),
					new RecordProperty("ABRMONATMAX", "smallint", 2, "W$MONAT", false, false, false),
					new RecordProperty("OBJGEBMONAT", "smallint", 2, "W$MONAT", false, false, false),
					new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false),
					new RecordProperty("NETTO", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO1", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO2", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO3", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO4", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO5", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO6", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO7", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO8", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO9", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO10", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO11", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("NETTO12", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("BETRAG0", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("BETRAG1", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("BETRAG2", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("BETRAG3", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("BETRAG4", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("BETRAG5", "decimal", 8, "W$CURRENCY_N", false, true, false),
					new RecordProperty("ANZ0", "numeric", 4, "", false, true, false),
					new RecordProperty("ANZ1", "numeric", 4, "", false, true, false),
					new RecordProperty("ANZ2", "numeric", 4, "", false, true, false),
					new RecordProperty("ANZ3", "numeric", 4, "", false, true, false),
					new RecordProperty("ANZ4", "numeric", 4, "", false, true, false),
					new RecordProperty("ANZ5", "numeric", 4, "", false, true, false)
                }
            };
        }
		/// <summary>
		/// Schema-backed description of OLE for a given database, built the same way as
		/// GetTableObjekt_jahr_rech(DbInfo). The DsTable from GetDsTableOle is converted with
		/// dbVersion by TableFactoryLegacy.ConvertTable and stored as SqlGenerator.
		/// </summary>
		public static TableDescription GetTableOle(DbInfo dbVersion)
		{
			return new TableDescription("Ole")
			{
				SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableOle()),
                AutoGenerateChangeSql = true
			};
		}
            
		/// <summary>
		/// Uses the schema from GetDsTableOle as SqlGenerator as it stands, with no conversion for
		/// a database version.
		/// </summary>
		public static TableDescription GetTableOle()
		{
			return new TableDescription("Ole")
			{
				SqlGenerator = GetDsTableOle(),
                AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Converts the schema-backed description from GetTableOle() with the TableDescription
		/// overload of ConvertTable, not the written SQL of GetTableOleFix().
		/// </summary>
		public static TableDescription GetTableOleFix(DbInfo dbVersion)
		{
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableOle());
		}
		public static TableDescription GetTableOleFix()
		{
			// As for the other tables, UPDATE and DELETE key on ID alone, and the SET list writes
			// ID back to the value it matched. The column order of the SELECT * result comes from
			// the database, not from this parameter list.
			return new TableDescription("Ole")
			{
                SqlSelect = """
							SELECT  * 
							FROM OLE
							""",
                SqlInsert = """
							INSERT INTO OLE (
							ID, NAME, OBJEKT, DATUM, TYP, LASTCHANGEID, ARCHIVID, FORMULARTYP, REFERENZID)
							VALUES (
							@Id, @Name, @Objekt, @Datum, @Typ, @Lastchangeid, @Archivid, @Formulartyp, @Referenzid)
							""",
                SqlUpdate = """
							UPDATE OLE SET
							ID=@Id, NAME=@Name, OBJEKT=@Objekt, DATUM=@Datum, TYP=@Typ, LASTCHANGEID=@Lastchangeid, ARCHIVID=@Archivid, FORMULARTYP=@Formulartyp, REFERENZID=@Referenzid
							WHERE ID=@Id
							""",
                SqlDelete = """
							DELETE FROM OLE WHERE ID=@Id
							""",
                AutoGenerateChangeSql = true,
                Parameters =
				{
                    new SqlParameterData("@Id", System.Data.DbType.Int32),
                    new SqlParameterData("@Name", System.Data.DbType.String, 255),
                    new SqlParameterData("@Objekt", System.Data.DbType.String, 10),
                    new SqlParameterData("@Datum", System.Data.DbType.DateTime),
                    new SqlParameterData("@Typ", System.Data.DbType.Int16),
                    new SqlParameterData("@Lastchangeid", System.Data.DbType.Int32),
                    new SqlParameterData("@Archivid", System.Data.DbType.Int16),
                    new SqlParameterData("@Formulartyp", System.Data.DbType.Int16),
                    new SqlParameterData("@Referenzid", System.Data.DbType.Int32)
                },
                ParameterCreated = true
			};
		}


    }
}
