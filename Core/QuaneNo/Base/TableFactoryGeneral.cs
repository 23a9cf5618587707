/*
 * Builds the column lists and SQL descriptions that the data layer uses for VW_RECHNUNG, VW_TERMIN
 * and VW_TERMINERL. A DsTable builder lists a view's columns as RecordProperty entries, each with
 * SQL type, size and a W$ tag or "||". The TableDescription builders wrap that DsTable as the
 * SqlGenerator and set AutoGenerateChangeSql. Overloads that take a DbInfo pass their input and
 * that DbInfo through TableFactoryLegacy.ConvertTable; the parameterless ones use the DsTable as
 * it is. GetTableVwTerminFix() instead holds literal SELECT, INSERT, UPDATE and DELETE text and a
 * hand-built parameter list that matches GetDsTableVwTermin column for column.
 */
namespace QuaneNo.Base;

using System.Data;
using System.Data.Common;
using MeldaVex;
using MeldaVex.DBConnection;
using QuaneNo.Base.TablesEnhanced;

public partial class TableFactory
{
    /// <summary>
    /// Creates a new DsTable and new RecordProperty objects on every call, so a caller that changes
    /// the result does not change what the next caller receives.
    /// </summary>
    public static DsTable GetDsTableVwRechnung()
    {
        // Each RecordProperty takes, in order, the column name, the SQL type, a size and a W$ tag
        // or "||", followed by optional flags. The size is the byte width for fixed types (integer
        // 4, smallint 2, timestamp 8) and the character length for char and varchar. Text blobs
        // ("blob sub_type 1", the Firebird/InterBase text blob type) use int.MaxValue. ID is the
        // only entry that passes all eight arguments, ending in null. RENR, RECHNUNGSBETRAG, SOLL,
        // HABEN, SALDO and RK_UST are the only entries whose third flag is true. All six use "||",
        // and RENR has size 0.
        DsTable table =
            new ("VW_RECHNUNG")
                {
                    Properties =
                        {
                            new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null),
                            new RecordProperty("JAHR", "smallint", 2, "W$JAHR"),
                            new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM"),
                            new RecordProperty("RECHNR", "integer", 4, "W$RECHNR"),
                            new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR"),
                            new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW"),
                            new RecordProperty("RECHNUNGART", "varchar", 1, "||", false, true),
                            new RecordProperty("BANK", "integer", 4, "W$REFID", false, true),
                            new RecordProperty("ZAHLUNGSART", "char", 1, "W$ZAHLUNGSART"),
                            new RecordProperty("BANKEINZUG", "integer", 4, "W$REFID", false, true),
                            new RecordProperty("MANDATID", "integer", 4, "W$REFID", false, true),
                            new RecordProperty("NETTOBETRAG", "decimal", 8, "W$CURRENCY", false),
                            new RecordProperty("RENR", "varchar", 0, "||", false, true, true),
                            new RecordProperty("EXTRARECHNUNG", "char", 1, "W$BOOLX", false, true),
                            new RecordProperty("SAMMELRECHNUNG", "char", 1, "W$BOOL_F"),
                            new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "||", false, true),
                            new RecordProperty("UST", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("STATUS", "char", 1, "||", false, true),
                            new RecordProperty("FAELLIG", "timestamp", 8, "W$DATUM_NOW"),
                            new RecordProperty("VONMONAT", "smallint", 2, "||", false, true),
                            new RecordProperty("OBJGEBMONAT", "smallint", 2, "||", false, true),
                            new RecordProperty("BISMONAT", "smallint", 2, "W$MONAT"),
                            new RecordProperty("UEBERNOMMEN", "char", 1, "W$BOOLX", false, true),
                            new RecordProperty("SAMMELNR", "varchar", 10, "W$SAMMELNR"),
                            new RecordProperty("KUNDEANREDE", "varchar", 255, "W$TEXTLARGE", false, true),
                            new RecordProperty("KUNDETITEL", "varchar", 40, "W$TEXT40", false, true),
                            new RecordProperty("KUNDEVORNAME", "varchar", 40, "W$TEXT40", false, true),
                            new RecordProperty("KUNDENAME1", "varchar", 40, "W$TEXT40", false, true),
                            new RecordProperty("KUNDENAME2", "varchar", 80, "W$TEXT80", false, true),
                            new RecordProperty("KUNDENAME3", "varchar", 255, "W$TEXTLARGE", false, true),
                            new RecordProperty("KUNDESTRASSE", "varchar", 255, "W$TEXTLARGE", false, true),
                            new RecordProperty("KUNDEHNR", "smallint", 2, "W$SHORTNUM_N", false, true),
                            new RecordProperty("KUNDEHNRTXT", "varchar", 40, "W$TEXT40", false, true),
                            new RecordProperty("KUNDEPLZ", "varchar", 6, "||", false, true),
                            new RecordProperty("KUNDEORT", "varchar", 40, "W$TEXT40", false, true),
                            new RecordProperty("KUNDESTAAT", "varchar", 3, "W$STAAT"),
                            new RecordProperty("KUNDEBEZIRK", "varchar", 40, "W$TEXT40", false, true),
                            new RecordProperty("KUNDEEMAIL", "varchar", 80, "W$TEXT80", false, true),
                            new RecordProperty("KUNDEEMAILPERMISSION", "smallint", 2, "W$EMAILPERMISSION", false, true),
                            new RecordProperty("FUSSTEXT", "blob sub_type 1", int.MaxValue, "||", false, true),
                            new RecordProperty("BEITEXT", "blob sub_type 1", int.MaxValue, "||", false, true),
                            new RecordProperty("MAHNUNGID", "integer", 4, "W$REFID", false, true),
                            new RecordProperty("VERZUGSZINSEN", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("RUECKSTAND", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("RECHNUNGSBETRAG", "double precision", 8, "||", false, true, true),
                            new RecordProperty("MAHNSPESEN", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("SKONTO", "numeric", 4, "W$PROZENT_N", false, true),
                            new RecordProperty("KUNDEBLZ", "integer", 4, "W$BLZ_N", false, true),
                            new RecordProperty("KUNDEKTONR", "varchar", 15, "W$KTONR", false, true),
                            new RecordProperty("KUNDEIBAN", "varchar", 34, "W$IBAN", false, true),
                            new RecordProperty("DRUCKSTATUS", "smallint", 2, "W$SHORTNUM"),
                            new RecordProperty("ERTRAGSGRUPPE", "integer", 4, "W$EINGABEREF_N", false, true),
                            new RecordProperty("EKSUMME", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("LIEFERDATUM", "timestamp", 8, "W$DATUM", false, true),
                            new RecordProperty("UIDNR", "varchar", 15, "W$UIDNR", false, true),
                            new RecordProperty("STEUERNR", "varchar", 40, "W$TEXT40", false, true),
                            new RecordProperty("AUFTRAGSREFERENZ", "varchar", 40, "W$TEXT40", false, true),
                            new RecordProperty("EIBSTATUS", "smallint", 2, "W$SHORTNUM_N", false, true),
                            new RecordProperty("EIBMESSAGE", "varchar", 255, "W$TEXTLARGE", false, true),
                            new RecordProperty("ICO_DEBTOR_ID", "varchar", 64, "||", false, true),
                            new RecordProperty("ICO_CLAIM_ID", "varchar", 64, "||", false, true),
                            new RecordProperty("ERLOES_SOLL", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("UST_SOLL", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("RK_MAHNSPESEN", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("RK_VERZUGSZINSEN", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("ERLOES_HABEN", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("UST_HABEN", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("RK_STORNO", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("OFFEN", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("RK_BUCHID", "integer", 4, "W$REFID", false, true),
                            new RecordProperty("EINGANG", "timestamp", 8, "W$DATUM", false, true),
                            new RecordProperty("INKASSO", "char", 1, "W$BOOL_F"),
                            new RecordProperty("SOLL", "double precision", 8, "||", false, true, true),
                            new RecordProperty("HABEN", "double precision", 8, "||", false, true, true),
                            new RecordProperty("SALDO", "double precision", 8, "||", false, true, true),
                            new RecordProperty("RK_UST", "double precision", 8, "||", false, true, true),
                            new RecordProperty("BERICHTIGUNG", "varchar", 80, "W$TEXT80", false, true),
                            new RecordProperty("BERICHTIGUNGSBETRAG", "decimal", 8, "W$CURRENCY"),
                            new RecordProperty("UMBUCHFLAG", "varchar", 1, "W$FLAG", false, true)

                        }
                };

        return table;
    }
  
  /// <summary>
  /// Builds the VwTermin description for a given database. A fresh DsTable from GetDsTableVwTermin
  /// goes, together with dbVersion, through TableFactoryLegacy.ConvertTable, and the converted
  /// result becomes the SqlGenerator. The conversion runs again on every call because nothing here
  /// caches it. AutoGenerateChangeSql is set on the wrapper and is not passed into ConvertTable.
  /// </summary>
  public static TableDescription GetTableVwTermin(DbInfo dbVersion)
    {
        return new TableDescription("VwTermin"){
                                                   SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwTermin()),
                                                   AutoGenerateChangeSql = true
        };
  }
  /// <summary>
  /// Variant with no DbInfo: the DsTable itself becomes the SqlGenerator and no ConvertTable step
  /// is applied. The explicit cast to ISqlGenerator? throws InvalidCastException at run time if the
  /// reference conversion fails; it does not yield null as an "as" would.
  /// </summary>
  public static TableDescription GetTableVwTermin()
  {
      return new TableDescription("VwTermin"){
                                                 SqlGenerator = (ISqlGenerator?)GetDsTableVwTermin(),
                                                 AutoGenerateChangeSql = true
      };
  }

  /// <summary>
  /// Converts a whole TableDescription, not a DsTable. Its input is the parameterless
  /// GetTableVwTermin result, whose SqlGenerator is the unconverted DsTable. The literal-SQL
  /// description from GetTableVwTerminFix() is not used here. The object returned is whatever
  /// ConvertTable returns, so its name and flags come from ConvertTable.
  /// </summary>
  public static TableDescription GetTableVwTerminFix(DbInfo dbVersion)
  {
      return TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwTermin());
  }

  public static TableDescription GetTableVwTerminFix()
  {
      // The literal SQL needs no DbInfo and no generator. The "\r\n\t" sequences only lay out the
      // statement text. UPDATE and DELETE both stop at "WHERE ", so neither is a complete
      // statement as stored; a condition has to be appended before either can run. The INSERT and
      // UPDATE column lists follow the GetDsTableVwTermin order exactly, and UPDATE also assigns
      // ID from @Id. This text does not depend on the DsTable, so a column that is added or
      // renamed there must be changed here by hand: in both column lists, in the placeholders and
      // in the Parameters block.
      TableDescription table = 
              new ("VwTermin")
              {
                  SqlSelect = "SELECT  * \r\n\t\t\t\t\t\t\tFROM VW_TERMIN",
                  SqlInsert = "INSERT INTO VW_TERMIN (\r\n\t\t\t\t\t\t\t" +
                            "ID, DATUM, DATUMALT, OBJEKT, REFERENZ, HK, MITARBEITER, TERMINTYP, BEZEICHNUNG, TEXT, ZEIT, REMINDER, REFERENZID, PDFID, " +
                            "ARCHIVID, STRINGFELD, VONZEIT, BISZEIT, PARTEIID, MONAT, JAHR, RECHID, RECHSTAT, BEARBEITUNGSSTATUS, ERLEDIGTID, " +
                            "DURCHGEFUEHRT, DATUMDURCHFUEHRUNG, DURCHGEFUEHRTVON, BEGINZEIT, ENDZEIT, ARBEITSZEIT, STATUSID, BEMERKUNG, UNTERSCHRIFT, " +
                            "UNTERSCHRIFT2, UNTERSCHRIFT3, UTEXT, ZTEXT, ERLEDIGTREFERENZID, AUFGABENID, KATEGORIE, FARBE, FARBEERLEDIGT, OPTIONS, " +
                            "MUSTERRECHNUNGID, DOSYNC, SORTNR, TARIF, DEFAULTPERIODE, DEFAULTTEXT, FORMULAR, PFLICHTTERMIN)\r\n\t\t\t\t\t\t\t" +
                            "VALUES (\r\n\t\t\t\t\t\t\t" +
                            "@Id, @Datum, @Datumalt, @Objekt, @Referenz, @Hk, @Mitarbeiter, @Termintyp, @Bezeichnung, @Text, @Zeit, @Reminder, @Referenzid, @Pdfid, " +
                            "@Archivid, @Stringfeld, @Vonzeit, @Biszeit, @Parteiid, @Monat, @Jahr, @Rechid, @Rechstat, @Bearbeitungsstatus, @Erledigtid, " +
                            "@Durchgefuehrt, @Datumdurchfuehrung, @Durchgefuehrtvon, @Beginzeit, @Endzeit, @Arbeitszeit, @Statusid, @Bemerkung, @Unterschrift, " +
                            "@Unterschrift2, @Unterschrift3, @Utext, @Ztext, @Erledigtreferenzid, @Aufgabenid, @Kategorie, @Farbe, @Farbeerledigt, @Options, " +
                            "@Musterrechnungid, @Dosync, @Sortnr, @Tarif, @Defaultperiode, @Defaulttext, @Formular, @Pflichttermin)",
                  SqlUpdate = "UPDATE VW_TERMIN SET\r\n\t\t\t\t\t\t\t" +
                            "ID=@Id, DATUM=@Datum, DATUMALT=@Datumalt, OBJEKT=@Objekt, REFERENZ=@Referenz, HK=@Hk, MITARBEITER=@Mitarbeiter, TERMINTYP=@Termintyp, " +
                            "BEZEICHNUNG=@Bezeichnung, TEXT=@Text, ZEIT=@Zeit, REMINDER=@Reminder, REFERENZID=@Referenzid, PDFID=@Pdfid, ARCHIVID=@Archivid, " +
                            "STRINGFELD=@Stringfeld, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, PARTEIID=@Parteiid, MONAT=@Monat, JAHR=@Jahr, RECHID=@Rechid, " +
                            "RECHSTAT=@Rechstat, BEARBEITUNGSSTATUS=@Bearbeitungsstatus, ERLEDIGTID=@Erledigtid, DURCHGEFUEHRT=@Durchgefuehrt, " +
                            "DATUMDURCHFUEHRUNG=@Datumdurchfuehrung, DURCHGEFUEHRTVON=@Durchgefuehrtvon, BEGINZEIT=@Beginzeit, ENDZEIT=@Endzeit, " +
                            "ARBEITSZEIT=@Arbeitszeit, STATUSID=@Statusid, BEMERKUNG=@Bemerkung, UNTERSCHRIFT=@Unterschrift, UNTERSCHRIFT2=@Unterschrift2, " +
                            "UNTERSCHRIFT3=@Unterschrift3, UTEXT=@Utext, ZTEXT=@Ztext, ERLEDIGTREFERENZID=@Erledigtreferenzid, AUFGABENID=@Aufgabenid, " +
                            "KATEGORIE=@Kategorie, FARBE=@Farbe, FARBEERLEDIGT=@Farbeerledigt, OPTIONS=@Options, MUSTERRECHNUNGID=@Musterrechnungid, " +
                            "DOSYNC=@Dosync, SORTNR=@Sortnr, TARIF=@Tarif, DEFAULTPERIODE=@Defaultperiode, DEFAULTTEXT=@Defaulttext, FORMULAR=@Formular, " +
                            "PFLICHTTERMIN=@Pflichttermin\r\n\t\t\t\t\t\t\t" +
                            "WHERE ",

                  SqlDelete = "DELETE FROM VW_TERMIN WHERE ",
                  AutoGenerateChangeSql = true
              };
      // Parameters are added in the same order as the placeholders, one per column and 52 in all.
      // Each name is "@" plus the column name with only its first letter in upper case; for
      // example, DATUMDURCHFUEHRUNG becomes @Datumdurchfuehrung. The DbType follows the column
      // type in GetDsTableVwTermin: integer gives Int32, smallint gives Int16, timestamp gives
      // DateTime, and varchar or char gives String with the column length as size.
      table.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
      table.Parameters.Add(new SqlParameterData("@Datumalt", DbType.DateTime));
      table.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
      table.Parameters.Add(new SqlParameterData("@Referenz", DbType.String, 10));
      table.Parameters.Add(new SqlParameterData("@Hk", DbType.String, 1));
      table.Parameters.Add(new SqlParameterData("@Mitarbeiter", DbType.String, 1));
      table.Parameters.Add(new SqlParameterData("@Termintyp", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.String, 255));
      // Text blob columns ("blob sub_type 1" in the DsTable, declared with size int.MaxValue) map
      // to DbType.String with no size given. This holds for TEXT here and for STRINGFELD and UTEXT
      // below.
      table.Parameters.Add(new SqlParameterData("@Text", DbType.String));
      table.Parameters.Add(new SqlParameterData("@Zeit", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Reminder", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Referenzid", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Pdfid", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Archivid", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Stringfeld", DbType.String));
      table.Parameters.Add(new SqlParameterData("@Vonzeit", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Biszeit", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Parteiid", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Monat", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Rechid", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Rechstat", DbType.String, 1));
      table.Parameters.Add(new SqlParameterData("@Bearbeitungsstatus", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Erledigtid", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Durchgefuehrt", DbType.String, 1));
      table.Parameters.Add(new SqlParameterData("@Datumdurchfuehrung", DbType.DateTime));
      table.Parameters.Add(new SqlParameterData("@Durchgefuehrtvon", DbType.String, 1));
      table.Parameters.Add(new SqlParameterData("@Beginzeit", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Endzeit", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Arbeitszeit", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Statusid", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Bemerkung", DbType.String, 255));
      // UNTERSCHRIFT, UNTERSCHRIFT2 and UNTERSCHRIFT3 are plain "blob" columns in the DsTable, so
      // they take DbType.Binary. They are the only binary parameters in the list.
      table.Parameters.Add(new SqlParameterData("@Unterschrift", DbType.Binary));
      table.Parameters.Add(new SqlParameterData("@Unterschrift2", DbType.Binary));
      table.Parameters.Add(new SqlParameterData("@Unterschrift3", DbType.Binary));
      table.Parameters.Add(new SqlParameterData("@Utext", DbType.String));
      table.Parameters.Add(new SqlParameterData("@Ztext", DbType.String, 255));
      table.Parameters.Add(new SqlParameterData("@Erledigtreferenzid", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Aufgabenid", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Kategorie", DbType.String, 40));
      table.Parameters.Add(new SqlParameterData("@Farbe", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Farbeerledigt", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Options", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Musterrechnungid", DbType.Int32));
      table.Parameters.Add(new SqlParameterData("@Dosync", DbType.String, 1));
      table.Parameters.Add(new SqlParameterData("@Sortnr", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Tarif", DbType.String, 20));
      table.Parameters.Add(new SqlParameterData("@Defaultperiode", DbType.Int16));
      table.Parameters.Add(new SqlParameterData("@Defaulttext", DbType.String, 255));
      table.Parameters.Add(new SqlParameterData("@Formular", DbType.String, 255));
      table.Parameters.Add(new SqlParameterData("@Pflichttermin", DbType.String, 1));
      // ParameterCreated is set last, only after Parameters holds all 52 entries.
      table.ParameterCreated = true;
      // No SqlGenerator is assigned in this method, unlike in GetTableVwTermin. The SQL this
      // description carries comes only from the literal strings above.
      return table;
  }
  
  /// <summary>
  /// Generell closse to the database table and to the logic class.
  /// </summary>
  /// <returns>new DsTable object</returns>
  public static DsTable GetDsTableVwTermin()
   {
      // The 52 entries here set the column order that the literal SQL and parameters in
      // GetTableVwTerminFix() repeat. ID is the only entry that passes all eight arguments. DATUM,
      // HK, JAHR, DATUMDURCHFUEHRUNG, KATEGORIE, DOSYNC, SORTNR and DEFAULTPERIODE pass only four,
      // so they get the constructor defaults for the flags. Every other entry passes false, true.
      // The blob columns use int.MaxValue as their size.
      DsTable table =
              new ("VW_TERMIN")
              {
                  Properties =
                      {
                          new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null),
                          new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW"),
                          new RecordProperty("DATUMALT", "timestamp", 8, "W$DATUM", false, true),
                          new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true),
                          new RecordProperty("REFERENZ", "varchar", 10, "W$OBJNR_N", false, true),
                          new RecordProperty("HK", "char", 1, "W$BOOL_F"),
                          new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true),
                          new RecordProperty("TERMINTYP", "smallint", 2, "||", false, true),
                          new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true),
                          new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "||", false, true),
                          new RecordProperty("ZEIT", "smallint", 2, "||", false, true),
                          new RecordProperty("REMINDER", "smallint", 2, "||", false, true),
                          new RecordProperty("REFERENZID", "integer", 4, "||", false, true),
                          new RecordProperty("PDFID", "integer", 4, "W$REFID", false, true),
                          new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true),
                          new RecordProperty("STRINGFELD", "blob sub_type 1", int.MaxValue, "||", false, true),
                          new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true),
                          new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true),
                          new RecordProperty("PARTEIID", "integer", 4, "||", false, true),
                          new RecordProperty("MONAT", "smallint", 2, "||", false, true),
                          new RecordProperty("JAHR", "smallint", 2, "W$JAHR"),
                          new RecordProperty("RECHID", "integer", 4, "W$REFID", false, true),
                          new RecordProperty("RECHSTAT", "char", 1, "||", false, true),
                          new RecordProperty("BEARBEITUNGSSTATUS", "smallint", 2, "||", false, true),
                          new RecordProperty("ERLEDIGTID", "integer", 4, "W$REFID", false, true),
                          new RecordProperty("DURCHGEFUEHRT", "char", 1, "||", false, true),
                          new RecordProperty("DATUMDURCHFUEHRUNG", "timestamp", 8, "W$DATUM_NOW"),
                          new RecordProperty("DURCHGEFUEHRTVON", "char", 1, "W$GESELLE_N", false, true),
                          new RecordProperty("BEGINZEIT", "smallint", 2, "W$SHORTNUM_N", false, true),
                          new RecordProperty("ENDZEIT", "smallint", 2, "W$SHORTNUM_N", false, true),
                          new RecordProperty("ARBEITSZEIT", "smallint", 2, "||", false, true),
                          new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true),
                          new RecordProperty("BEMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true),
                          new RecordProperty("UNTERSCHRIFT", "blob", int.MaxValue, "||", false, true),
                          new RecordProperty("UNTERSCHRIFT2", "blob", int.MaxValue, "||", false, true),
                          new RecordProperty("UNTERSCHRIFT3", "blob", int.MaxValue, "||", false, true),
                          new RecordProperty("UTEXT", "blob sub_type 1", int.MaxValue, "||", false, true),
                          new RecordProperty("ZTEXT", "varchar", 255, "W$TEXTLARGE", false, true),
                          new RecordProperty("ERLEDIGTREFERENZID", "integer", 4, "W$REFID", false, true),
                          new RecordProperty("AUFGABENID", "integer", 4, "||", false, true),
                          new RecordProperty("KATEGORIE", "varchar", 40, "W$NAME"),
                          new RecordProperty("FARBE", "integer", 4, "W$FARBE", false, true),
                          new RecordProperty("FARBEERLEDIGT", "integer", 4, "W$FARBE", false, true),
                          new RecordProperty("OPTIONS", "smallint", 2, "W$SHORTNUM_N", false, true),
                          new RecordProperty("MUSTERRECHNUNGID", "integer", 4, "W$REFID", false, true),
                          new RecordProperty("DOSYNC", "char", 1, "W$BOOL_T"),
                          new RecordProperty("SORTNR", "smallint", 2, "W$SHORTNUM"),
                          new RecordProperty("TARIF", "varchar", 20, "W$TARNR_N", false, true),
                          new RecordProperty("DEFAULTPERIODE", "smallint", 2, "W$SHORTNUM"),
                          new RecordProperty("DEFAULTTEXT", "varchar", 255, "W$TEXTLARGE", false, true),
                          new RecordProperty("FORMULAR", "varchar", 255, "W$TEXTLARGE", false, true),
                          new RecordProperty("PFLICHTTERMIN", "char", 1, "W$BOOLX", false, true)                          
                      }
              };
      
      // Adding, removing or reordering an entry changes what GetTableVwTermin hands on as its
      // SqlGenerator. It does not change the fixed text or the parameter list in
      // GetTableVwTerminFix().
      return table;
  }

  /// <summary>
  /// Dieses Tabellenobjekt passt sich automatisch an die InterBase oder Firebird Datenbank an.
  /// Dazu ist es notwendig, dass die Generatorklasse erst beim Benutzen der Tabellenobjekte instanziiert wird.
  /// Dieser Instanziierung kann bereits mit dbInfo des BusinessFrameworks mACC ausgeführt werden
  /// </summary>

  public static TableDescription GetTableVwTerminerl(DbInfo dbVersion)
  {
      // Same shape as GetTableVwTermin(DbInfo), but for VwTerminerl. The DsTable from
      // GetDsTableVwTerminerl is converted for dbVersion by ConvertTable at the moment this method
      // is called, once per call, and the result becomes the SqlGenerator.
      return new TableDescription("VwTerminerl"){
                                                    SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwTerminerl()),
                                                    AutoGenerateChangeSql = true
      };
  }
  /// <summary>
  /// Variant with no DbInfo: the unconverted DsTable from GetDsTableVwTerminerl is used directly as
  /// the SqlGenerator, and AutoGenerateChangeSql is set as in the other wrappers.
  /// </summary>
  public static TableDescription GetTableVwTerminerl()
  {
      // Unlike GetTableVwTermin(), this assignment has no explicit cast, so the conversion to the
      // SqlGenerator type is checked at compile time.
      return new TableDescription("VwTerminerl"){
                                                    SqlGenerator = GetDsTableVwTerminerl(),
                                                    AutoGenerateChangeSql = true
      };
  }

  /// <summary>
  /// Mirrors GetTableVwTerminFix(DbInfo). ConvertTable receives the generator-based description
  /// from the parameterless GetTableVwTerminerl together with dbVersion, and its return value is
  /// passed straight back to the caller.
  /// </summary>
  public static TableDescription GetTableVwTerminerlFix(DbInfo dbVersion)
  {
      return TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwTerminerl());
  }
}
