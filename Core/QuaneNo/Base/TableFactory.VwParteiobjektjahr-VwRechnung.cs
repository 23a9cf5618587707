/*
 * Builds schema descriptions for two database views within the partial TableFactory class.
 * VW_PARTEIOBJEKTJAHR is described only as a DsTable, which is a flat list of column properties.
 * VW_RECHNUNG is exposed through four TableDescription factories. Two take their SQL from the
 * DsTable returned by GetDsTableVwRechnung, and one of those first converts it through
 * TableFactoryLegacy.ConvertTable for a given DbInfo. GetTableVwRechnungFix(DbInfo) converts a
 * whole description instead, while GetTableVwRechnungFix() carries hand-written SELECT, INSERT,
 * UPDATE and DELETE text with an explicit parameter list. No fields are shared: every factory is
 * static and depends only on its arguments and the calls it makes.
 */
using System;
using System.Linq;
using MeldaVex.DBConnection;

#pragma warning disable CS0162 // Unreachable code detected

namespace QuaneNo.Base
{
	public partial class TableFactory
	{
		/// <summary>
		/// Returns a newly constructed DsTable for VW_PARTEIOBJEKTJAHR on every call, so a caller
		/// can add to or change the returned Properties without affecting what later callers
		/// receive.
		/// </summary>
		public static DsTable GetDsTableVwParteiobjektjahr()
		{
			// Properties is filled by a nested collection initializer. This calls Add on the
			// collection the DsTable constructor already created, so Properties must be non-null
			// after construction, and the order written here is the order the DsTable holds. Every
			// entry passes an empty string and the same three flags (false, true, false), so
			// entries differ only in name, type name and size. Sizes follow the type: integer 4,
			// smallint 2 and timestamp 8. For char and varchar the size is the declared length,
			// such as 40 for SUCHCODE or 1024 for SELEKTION. The Firebird text type "blob sub_type
			// 1" uses 2147483647, which is Int32.MaxValue.
			return new DsTable("VW_PARTEIOBJEKTJAHR")
			{
				Properties =
				{
					new RecordProperty("OBJEKT", "varchar", 10, "", false, true, false),
					new RecordProperty("KUNDE", "varchar", 10, "", false, true, false),
					new RecordProperty("ID", "integer", 4, "", false, true, false),
					new RecordProperty("BEWOHNER", "integer", 4, "", false, true, false),
					new RecordProperty("PREISKLASSE", "smallint", 2, "", false, true, false),
					new RecordProperty("BEARBEITUNG", "timestamp", 8, "", false, true, false),
					new RecordProperty("ALIQUOT", "char", 1, "", false, true, false),
					new RecordProperty("FIRMA", "smallint", 2, "", false, true, false),
					new RecordProperty("MODUS", "smallint", 2, "", false, true, false),
					new RecordProperty("KEHRBUCH", "varchar", 10, "", false, true, false),
					new RecordProperty("MITARBEITER", "char", 1, "", false, true, false),
					new RecordProperty("MITARBEITER2", "char", 1, "", false, true, false),
					new RecordProperty("MITARBEITER3", "char", 1, "", false, true, false),
					new RecordProperty("WEGZEIT", "numeric", 4, "", false, true, false),
					new RecordProperty("PAUSCHALBETRAG", "decimal", 8, "", false, true, false),
					new RecordProperty("ABRECHNEN", "char", 1, "", false, true, false),
					new RecordProperty("SUCHCODE", "varchar", 40, "", false, true, false),
					new RecordProperty("FREITEXT", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("JAHRESTEXT", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("BAUJAHR", "integer", 4, "", false, true, false),
					new RecordProperty("GEOHOEHE", "smallint", 2, "", false, true, false),
					new RecordProperty("OBJEKTTYP", "varchar", 255, "", false, true, false),
					new RecordProperty("BESITZER", "integer", 4, "", false, true, false),
					new RecordProperty("OBJGEB", "numeric", 4, "", false, true, false),
					new RecordProperty("KEHRKARTE", "char", 1, "", false, true, false),
					new RecordProperty("TEXT", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("AUFNAHME", "timestamp", 8, "", false, true, false),
					new RecordProperty("JAHRESABSCHLUSS", "char", 1, "", false, true, false),
					new RecordProperty("ROUTE", "integer", 4, "", false, true, false),
					new RecordProperty("ROUTE2", "integer", 4, "", false, true, false),
					new RecordProperty("ROUTE3", "integer", 4, "", false, true, false),
					new RecordProperty("QUITTIERUNG", "char", 1, "", false, true, false),
					new RecordProperty("GEMEINDENR", "integer", 4, "", false, true, false),
					new RecordProperty("DRUCKTERMINE", "char", 1, "", false, true, false),
					new RecordProperty("FEUERBESCHAU", "timestamp", 8, "", false, true, false),
					new RecordProperty("MESSUNG", "timestamp", 8, "", false, true, false),
					new RecordProperty("VEREINBARUNG", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("DRUCKKEHRTERMINE", "char", 1, "", false, true, false),
					new RecordProperty("KTMAIL", "char", 1, "", false, true, false),
					new RecordProperty("GWZ1", "integer", 4, "", false, true, false),
					new RecordProperty("GWZ2", "integer", 4, "", false, true, false),
					new RecordProperty("GWZ3", "integer", 4, "", false, true, false),
					new RecordProperty("STRINGFELD", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("HK", "smallint", 2, "", false, true, false),
					new RecordProperty("AKTIVIERT", "char", 1, "", false, true, false),
					new RecordProperty("JAHR", "smallint", 2, "", false, true, false),
					new RecordProperty("SAMMELNR", "varchar", 10, "", false, true, false),
					new RecordProperty("OBJEKTART", "varchar", 40, "", false, true, false),
					new RecordProperty("INTERNEBEZEICHNUNG", "varchar", 255, "", false, true, false),
					new RecordProperty("PERADRESSE", "char", 1, "", false, true, false),
					new RecordProperty("KEHRKUNDE", "char", 1, "", false, true, false),
					new RecordProperty("VONZEIT", "smallint", 2, "", false, true, false),
					new RecordProperty("BISZEIT", "smallint", 2, "", false, true, false),
					new RecordProperty("FBJAHR", "smallint", 2, "", false, true, false),
					new RecordProperty("FBART", "varchar", 1, "", false, true, false),
					new RecordProperty("KENNFARBE", "integer", 4, "", false, true, false),
					new RecordProperty("VONMONAT", "smallint", 2, "", false, true, false),
					new RecordProperty("ABRMONAT", "smallint", 2, "", false, true, false),
					new RecordProperty("ABRMONATMAX", "smallint", 2, "", false, true, false),
					new RecordProperty("OBJGEBMONAT", "smallint", 2, "", false, true, false),
					new RecordProperty("SELEKTION", "varchar", 1024, "", false, true, false),
					new RecordProperty("LETZTERTERMIN1", "timestamp", 8, "", false, true, false),
					new RecordProperty("LETZTERTERMIN2", "timestamp", 8, "", false, true, false),
					new RecordProperty("LETZTERTERMIN3", "timestamp", 8, "", false, true, false),
					new RecordProperty("LETZTERTERMIN4", "timestamp", 8, "", false, true, false),
					new RecordProperty("LETZTERTERMIN5", "timestamp", 8, "", false, true, false),
					new RecordProperty("LETZTERTERMIN6", "timestamp", 8, "", false, true, false),
					new RecordProperty("LETZTERTERMIN7", "timestamp", 8, "", false, true, false),
					new RecordProperty("KENNUNG", "char", 1, "", false, true, false),
					new RecordProperty("B01", "char", 1, "", false, true, false),
					new RecordProperty("B02", "char", 1, "", false, true, false),
					new RecordProperty("B03", "char", 1, "", false, true, false),
					new RecordProperty("B04", "char", 1, "", false, true, false),
					new RecordProperty("B05", "char", 1, "", false, true, false),
					new RecordProperty("B06", "char", 1, "", false, true, false),
					new RecordProperty("B07", "char", 1, "", false, true, false),
					new RecordProperty("B08", "char", 1, "", false, true, false),
					new RecordProperty("B09", "char", 1, "", false, true, false),
					new RecordProperty("B10", "char", 1, "", false, true, false),
					new RecordProperty("B11", "char", 1, "", false, true, false),
					new RecordProperty("B12", "char", 1, "", false, true, false),
					new RecordProperty("B13", "char", 1, "", false, true, false),
					new RecordProperty("B14", "char", 1, "", false, true, false),
					new RecordProperty("B15", "char", 1, "", false, true, false),
					new RecordProperty("Z01", "numeric", 4, "", false, true, false),
					new RecordProperty("Z02", "numeric", 4, "", false, true, false),
					new RecordProperty("Z03", "numeric", 4, "", false, true, false),
					new RecordProperty("Z04", "numeric", 4, "", false, true, false),
					new RecordProperty("Z05", "numeric", 4, "", false, true, false),
					new RecordProperty("Z06", "numeric", 4, "", false, true, false),
					new RecordProperty("Z07", "numeric", 4, "", false, true, false),
					new RecordProperty("Z08", "numeric", 4, "", false, true, false),
					new RecordProperty("Z09", "numeric", 4, "", false, true, false),
					new RecordProperty("Z10", "numeric", 4, "", false, true, false),
					new RecordProperty("Z11", "numeric", 4, "", false, true, false),
					new RecordProperty("Z12", "numeric", 4, "", false, true, false),
					new RecordProperty("Z13", "numeric", 4, "", false, true, false),
					new RecordProperty("Z14", "numeric", 4, "", false, true, false),
					new RecordProperty("Z15", "numeric", 4, "", false, true, false),
					new RecordProperty("FREI1", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI2", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI3", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI4", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI5", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI6", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI7", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI8", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI9", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI10", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI11", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI12", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI13", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI14", "varchar", 255, "", false, true, false),
					new RecordProperty("FREI15", "varchar", 255, "", false, true, false),
					new RecordProperty("SUBDIR", "varchar", 20, "", false, true, false),
					new RecordProperty("SUBDIRCREATED", "char", 1, "", false, true, false),
					new RecordProperty("KEHRPLANANKUNDE", "char", 1, "", false, true, false),
					new RecordProperty("TERMINANMERKUNG", "varchar", 255, "", false, true, false),
					new RecordProperty("KEHRPLANTEXT", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("WUNSCHTAG", "smallint", 2, "", false, true, false),
					new RecordProperty("MITARBEITERNOTIZ", "blob sub_type 1", 2147483647, "", false, true, false),
					new RecordProperty("TOUR1", "smallint", 2, "", false, true, false),
					new RecordProperty("TOUR2", "smallint", 2, "", false, true, false),
					new RecordProperty("TOUR3", "smallint", 2, "", false, true, false),
					new RecordProperty("TOUR4", "smallint", 2, "", false, true, false),
					new RecordProperty("TOUR5", "smallint", 2, "", false, true, false),
					new RecordProperty("TOUR6", "smallint", 2, "", false, true, false),
					new RecordProperty("KEHRGANG", "varchar", 12, "", false, true, false),
					new RecordProperty("TOURFOLGE", "varchar", 10, "", false, true, false),
					new RecordProperty("SORT1", "decimal", 4, "", false, true, false),
					new RecordProperty("SORT2", "decimal", 4, "", false, true, false),
					new RecordProperty("SORT3", "decimal", 4, "", false, true, false),
					new RecordProperty("SORT4", "decimal", 4, "", false, true, false),
					new RecordProperty("SORT5", "decimal", 4, "", false, true, false),
					new RecordProperty("SORT6", "decimal", 4, "", false, true, false),
					new RecordProperty("INSKETCHCHIM", "char", 1, "", false, true, false),
				}
			};
		}


		/// <summary>
		/// Builds the VwRechnung description for a specific database. The DsTable from
		/// GetDsTableVwRechnung is passed with dbVersion to TableFactoryLegacy.ConvertTable, and
		/// the result becomes the SqlGenerator. Use this overload when the generated SQL has to fit
		/// the target DbInfo. The parameterless overload below assigns the DsTable without that
		/// conversion step.
		/// </summary>
		public static TableDescription GetTableVwRechnung(DbInfo dbVersion)
		{
			// The description is named "VwRechnung", while the SQL in this file addresses the view
			// VW_RECHNUNG; keep both spellings in step if either is renamed. AutoGenerateChangeSql
			// is set to true here and in the two other factories that construct a TableDescription
			// directly.
			return new TableDescription("VwRechnung")
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwRechnung()),
				AutoGenerateChangeSql = true
			};
		}
		/// <summary>
		/// Parameterless variant: the DsTable is assigned to SqlGenerator exactly as
		/// GetDsTableVwRechnung returns it, with no database-specific conversion. This compiles
		/// only because DsTable is assignable to the type of the SqlGenerator property.
		/// </summary>
		public static TableDescription GetTableVwRechnung()
		{
			// This description is also the input of GetTableVwRechnungFix(DbInfo), so any change
			// to how it is built also flows into that converted description.
			return new TableDescription("VwRechnung")
			{
				SqlGenerator = GetDsTableVwRechnung(),
				AutoGenerateChangeSql = true
			};
		}
		/// <summary>
		/// This overload does not use the hand-written GetTableVwRechnungFix(); it starts from
		/// GetTableVwRechnung() and converts the whole TableDescription for dbVersion. Its result
		/// therefore rests on the DsTable-based generator and not on the literal SQL strings
		/// further down, even though both methods share a name.
		/// </summary>
		public static TableDescription GetTableVwRechnungFix(DbInfo dbVersion)
		{
			// Here ConvertTable receives a complete TableDescription, whereas
			// GetTableVwRechnung(DbInfo) passes it a bare DsTable. The converter's return value is
			// handed back unchanged, so callers get exactly what ConvertTable produces for
			// dbVersion.
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwRechnung());
		}
		public static TableDescription GetTableVwRechnungFix()
		{
			// Four things must stay aligned when a column is added or removed: the INSERT column
			// list, the VALUES entry at the same position, the UPDATE SET pair, and a
			// SqlParameterData entry in Parameters with the same name. The UPDATE and DELETE texts
			// end at "WHERE ", so a row condition has to be appended before either statement can
			// run. Parameter types mirror the columns. Declared lengths give the string width,
			// such as @Kunde 10, @Kundeplz 6 and @Kundeiban 34, while @Text, @Fusstext and
			// @Beitext are declared without a length. ParameterCreated is set to true here, where
			// the Parameters collection is filled by hand.
			return new TableDescription("VwRechnung")
			{
				SqlSelect = @"SELECT  * 
							FROM VW_RECHNUNG",
				SqlInsert = @"INSERT INTO VW_RECHNUNG (
							ID, JAHR, FIRMA, RECHNR, KUNDE, DATUM, RECHNUNGART, BANK, ZAHLUNGSART, BANKEINZUG, MANDATID, NETTOBETRAG, EXTRARECHNUNG, SAMMELRECHNUNG, TEXT, UST, STATUS, FAELLIG, VONMONAT, OBJGEBMONAT, BISMONAT, UEBERNOMMEN, SAMMELNR, KUNDEANREDE, KUNDETITEL, KUNDEVORNAME, KUNDENAME1, KUNDENAME2, KUNDENAME3, KUNDESTRASSE, KUNDEHNR, KUNDEHNRTXT, KUNDEPLZ, KUNDEORT, KUNDESTAAT, KUNDEBEZIRK, KUNDEEMAIL, KUNDEEMAILPERMISSION, FUSSTEXT, BEITEXT, MAHNUNGID, VERZUGSZINSEN, RUECKSTAND, MAHNSPESEN, SKONTO, KUNDEBLZ, KUNDEKTONR, KUNDEIBAN, DRUCKSTATUS, ERTRAGSGRUPPE, EKSUMME, LIEFERDATUM, UIDNR, STEUERNR, AUFTRAGSREFERENZ, EIBSTATUS, EIBMESSAGE, ICO_DEBTOR_ID, ICO_CLAIM_ID, ERLOES_SOLL, UST_SOLL, RK_MAHNSPESEN, RK_VERZUGSZINSEN, ERLOES_HABEN, UST_HABEN, RK_STORNO, OFFEN, RK_BUCHID, EINGANG, INKASSO, BERICHTIGUNG, BERICHTIGUNGSBETRAG, UMBUCHFLAG)
							VALUES (
							@Id, @Jahr, @Firma, @Rechnr, @Kunde, @Datum, @Rechnungart, @Bank, @Zahlungsart, @Bankeinzug, @Mandatid, @Nettobetrag, @Extrarechnung, @Sammelrechnung, @Text, @Ust, @Status, @Faellig, @Vonmonat, @Objgebmonat, @Bismonat, @Uebernommen, @Sammelnr, @Kundeanrede, @Kundetitel, @Kundevorname, @Kundename1, @Kundename2, @Kundename3, @Kundestrasse, @Kundehnr, @Kundehnrtxt, @Kundeplz, @Kundeort, @Kundestaat, @Kundebezirk, @Kundeemail, @Kundeemailpermission, @Fusstext, @Beitext, @Mahnungid, @Verzugszinsen, @Rueckstand, @Mahnspesen, @Skonto, @Kundeblz, @Kundektonr, @Kundeiban, @Druckstatus, @Ertragsgruppe, @Eksumme, @Lieferdatum, @Uidnr, @Steuernr, @Auftragsreferenz, @Eibstatus, @Eibmessage, @Ico_debtor_id, @Ico_claim_id, @Erloes_soll, @Ust_soll, @Rk_mahnspesen, @Rk_verzugszinsen, @Erloes_haben, @Ust_haben, @Rk_storno, @Offen, @Rk_buchid, @Eingang, @Inkasso, @Berichtigung, @Berichtigungsbetrag, @Umbuchflag)",
				SqlUpdate = @"UPDATE VW_RECHNUNG SET
							ID=@Id, JAHR=@Jahr, FIRMA=@Firma, RECHNR=@Rechnr, KUNDE=@Kunde, DATUM=@Datum, RECHNUNGART=@Rechnungart, BANK=@Bank, ZAHLUNGSART=@Zahlungsart, BANKEINZUG=@Bankeinzug, MANDATID=@Mandatid, NETTOBETRAG=@Nettobetrag, EXTRARECHNUNG=@Extrarechnung, SAMMELRECHNUNG=@Sammelrechnung, TEXT=@Text, UST=@Ust, STATUS=@Status, FAELLIG=@Faellig, VONMONAT=@Vonmonat, OBJGEBMONAT=@Objgebmonat, BISMONAT=@Bismonat, UEBERNOMMEN=@Uebernommen, SAMMELNR=@Sammelnr, KUNDEANREDE=@Kundeanrede, KUNDETITEL=@Kundetitel, KUNDEVORNAME=@Kundevorname, KUNDENAME1=@Kundename1, KUNDENAME2=@Kundename2, KUNDENAME3=@Kundename3, KUNDESTRASSE=@Kundestrasse, KUNDEHNR=@Kundehnr, KUNDEHNRTXT=@Kundehnrtxt, KUNDEPLZ=@Kundeplz, KUNDEORT=@Kundeort, KUNDESTAAT=@Kundestaat, KUNDEBEZIRK=@Kundebezirk, KUNDEEMAIL=@Kundeemail, KUNDEEMAILPERMISSION=@Kundeemailpermission, FUSSTEXT=@Fusstext, BEITEXT=@Beitext, MAHNUNGID=@Mahnungid, VERZUGSZINSEN=@Verzugszinsen, RUECKSTAND=@Rueckstand, MAHNSPESEN=@Mahnspesen, SKONTO=@Skonto, KUNDEBLZ=@Kundeblz, KUNDEKTONR=@Kundektonr, KUNDEIBAN=@Kundeiban, DRUCKSTATUS=@Druckstatus, ERTRAGSGRUPPE=@Ertragsgruppe, EKSUMME=@Eksumme, LIEFERDATUM=@Lieferdatum, UIDNR=@Uidnr, STEUERNR=@Steuernr, AUFTRAGSREFERENZ=@Auftragsreferenz, EIBSTATUS=@Eibstatus, EIBMESSAGE=@Eibmessage, ICO_DEBTOR_ID=@Ico_debtor_id, ICO_CLAIM_ID=@Ico_claim_id, ERLOES_SOLL=@Erloes_soll, UST_SOLL=@Ust_soll, RK_MAHNSPESEN=@Rk_mahnspesen, RK_VERZUGSZINSEN=@Rk_verzugszinsen, ERLOES_HABEN=@Erloes_haben, UST_HABEN=@Ust_haben, RK_STORNO=@Rk_storno, OFFEN=@Offen, RK_BUCHID=@Rk_buchid, EINGANG=@Eingang, INKASSO=@Inkasso, BERICHTIGUNG=@Berichtigung, BERICHTIGUNGSBETRAG=@Berichtigungsbetrag, UMBUCHFLAG=@Umbuchflag
							WHERE ",
				SqlDelete = "DELETE FROM VW_RECHNUNG WHERE ",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData("@Id", System.Data.DbType.Int32),
					new SqlParameterData("@Jahr", System.Data.DbType.Int16),
					new SqlParameterData("@Firma", System.Data.DbType.Int16),
					new SqlParameterData("@Rechnr", System.Data.DbType.Int32),
					new SqlParameterData("@Kunde", System.Data.DbType.String, 10),
					new SqlParameterData("@Datum", System.Data.DbType.DateTime),
					new SqlParameterData("@Rechnungart", System.Data.DbType.String, 1),
					new SqlParameterData("@Bank", System.Data.DbType.Int32),
					new SqlParameterData("@Zahlungsart", System.Data.DbType.String, 1),
					new SqlParameterData("@Bankeinzug", System.Data.DbType.Int32),
					new SqlParameterData("@Mandatid", System.Data.DbType.Int32),
					new SqlParameterData("@Nettobetrag", System.Data.DbType.Double),
					new SqlParameterData("@Renr", System.Data.DbType.String, 0),
					new SqlParameterData("@Extrarechnung", System.Data.DbType.String, 1),
					new SqlParameterData("@Sammelrechnung", System.Data.DbType.String, 1),
					new SqlParameterData("@Text", System.Data.DbType.String),
					new SqlParameterData("@Ust", System.Data.DbType.Double),
					new SqlParameterData("@Status", System.Data.DbType.String, 1),
					new SqlParameterData("@Faellig", System.Data.DbType.DateTime),
					new SqlParameterData("@Vonmonat", System.Data.DbType.Int16),
					new SqlParameterData("@Objgebmonat", System.Data.DbType.Int16),
					new SqlParameterData("@Bismonat", System.Data.DbType.Int16),
					new SqlParameterData("@Uebernommen", System.Data.DbType.String, 1),
					new SqlParameterData("@Sammelnr", System.Data.DbType.String, 10),
					new SqlParameterData("@Kundeanrede", System.Data.DbType.String, 255),
					new SqlParameterData("@Kundetitel", System.Data.DbType.String, 40),
					new SqlParameterData("@Kundevorname", System.Data.DbType.String, 40),
					new SqlParameterData("@Kundename1", System.Data.DbType.String, 40),
					new SqlParameterData("@Kundename2", System.Data.DbType.String, 80),
					new SqlParameterData("@Kundename3", System.Data.DbType.String, 255),
					new SqlParameterData("@Kundestrasse", System.Data.DbType.String, 255),
					new SqlParameterData("@Kundehnr", System.Data.DbType.Int16),
					new SqlParameterData("@Kundehnrtxt", System.Data.DbType.String, 40),
					new SqlParameterData("@Kundeplz", System.Data.DbType.String, 6),
					new SqlParameterData("@Kundeort", System.Data.DbType.String, 40),
					new SqlParameterData("@Kundestaat", System.Data.DbType.String, 3),
					new SqlParameterData("@Kundebezirk", System.Data.DbType.String, 40),
					new SqlParameterData("@Kundeemail", System.Data.DbType.String, 80),
					new SqlParameterData("@Kundeemailpermission", System.Data.DbType.Int16),
					new SqlParameterData("@Fusstext", System.Data.DbType.String),
					new SqlParameterData("@Beitext", System.Data.DbType.String),
					new SqlParameterData("@Mahnungid", System.Data.DbType.Int32),
					new SqlParameterData("@Verzugszinsen", System.Data.DbType.Double),
					new SqlParameterData("@Rueckstand", System.Data.DbType.Double),
					new SqlParameterData("@Rechnungsbetrag", System.Data.DbType.Double),
					new SqlParameterData("@Mahnspesen", System.Data.DbType.Double),
					new SqlParameterData("@Skonto", System.Data.DbType.Single),
					new SqlParameterData("@Kundeblz", System.Data.DbType.Int32),
					new SqlParameterData("@Kundektonr", System.Data.DbType.String, 15),
					new SqlParameterData("@Kundeiban", System.Data.DbType.String, 34),
					new SqlParameterData("@Druckstatus", System.Data.DbType.Int16),
					new SqlParameterData("@Ertragsgruppe", System.Data.DbType.Int32),
					new SqlParameterData("@Eksumme", System.Data.DbType.Double),
					new SqlParameterData("@Lieferdatum", System.Data.DbType.DateTime),
					new SqlParameterData("@Uidnr", System.Data.DbType.String, 15),
					new SqlParameterData("@Steuernr", System.Data.DbType.String, 40),
					new SqlParameterData("@Auftragsreferenz", System.Data.DbType.String, 40),
					new SqlParameterData("@Eibstatus", System.Data.DbType.Int16),
					new SqlParameterData("@Eibmessage", System.Data.DbType.String, 255),
					new SqlParameterData("@Ico_debtor_id", System.Data.DbType.String, 64),
					new SqlParameterData("@Ico_claim_id", System.Data.DbType.String, 64),
					new SqlParameterData("@Erloes_soll", System.Data.DbType.Double),
					new SqlParameterData("@Ust_soll", System.Data.DbType.Double),
					new SqlParameterData("@Rk_mahnspesen", System.Data.DbType.Double),
					new SqlParameterData("@Rk_verzugszinsen", System.Data.DbType.Double),
					new SqlParameterData("@Erloes_haben", System.Data.DbType.Double),
					new SqlParameterData("@Ust_haben", System.Data.DbType.Double),
					new SqlParameterData("@Rk_storno", System.Data.DbType.Double),
					new SqlParameterData("@Offen", System.Data.DbType.Double),
					new SqlParameterData("@Rk_buchid", System.Data.DbType.Int32),
					new SqlParameterData("@Eingang", System.Data.DbType.DateTime),
					new SqlParameterData("@Inkasso", System.Data.DbType.String, 1),
					new SqlParameterData("@Soll", System.Data.DbType.Double),
					new SqlParameterData("@Haben", System.Data.DbType.Double),
					new SqlParameterData("@Saldo", System.Data.DbType.Double),
					new SqlParameterData("@Rk_ust", System.Data.DbType.Double),
					new SqlParameterData("@Berichtigung", System.Data.DbType.String, 80),
					new SqlParameterData("@Berichtigungsbetrag", System.Data.DbType.Double),
					new SqlParameterData("@Umbuchflag", System.Data.DbType.String, 1),
				},
				ParameterCreated = true
			};
		}
	}
}
