/*
 * Builds TableDescription objects and SQL text that read heating installations from Feuerstaette,
 * together with their object, occupant, dwelling, user, municipality and two task rows, and write
 * status and address results back. GetTableFeuerstaette is the central description. It nests the
 * measurement, address-book and person descriptions as detail tables. It also attaches two extra
 * statements that run on update only when GisCondition holds. The public WHERE constants are
 * alternative selection filters, and the MESSUNG ones depend on the @Vondatum and @Bisdatum
 * parameters that the central table declares. The CHANGE_ and INSUPD_ strings are separate write
 * statements for callers to run themselves.
 */
using System.Data;
using LorleVel;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNGlobals;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.Anlage.TableEnhanced
{
    /// <summary>
    /// Builds the table descriptions and SQL text that read installations for the installation
    /// register and write its results back. Filter strings are built from Globals status constants,
    /// so changing one of those constants changes every filter here.
    /// </summary>
    public class TableFactorySOLRITO
    {
        /// <summary>
        /// Installations count when the installation itself has one of the register statuses
        /// accepted here, or when it is not marked HDBNIEDERDRUCK and has at least one emission
        /// measurement with an accepted status. The GIS and NOGIS variants below narrow the status
        /// test to values above HDBMELDUNG_OK, or to exactly HDBUNTERSUCHT or HDBMELDUNG_OK.
        /// </summary>
        public const string ALLESQL = "WHERE ((F.HdbStatus=" + Globals.HDBUNTERSUCHT + " OR F.HdbStatus>=" + Globals.HDBMELDUNG_OK
         + ")  OR (F.HdbStatus<>" + Globals.HDBNIEDERDRUCK + " AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND "
         + "(E.HdbStatus=" + Globals.HDBUNTERSUCHT + " OR E.HdbStatus>=" + Globals.HDBMELDUNG_OK + "))))";

        /// <summary>
        /// The installation's own test here is a strict &gt; HDBMELDUNG_OK, so HDBUNTERSUCHT and
        /// HDBMELDUNG_OK drop out, and those two are exactly the values the NOGIS filter keeps. The
        /// AND pair after OR has no parentheses of its own. SQL evaluates AND before OR, so the
        /// grouping is the same as in ALLESQL.
        /// </summary>
        public const string ALLESQLGIS = "WHERE ((F.HdbStatus>" + Globals.HDBMELDUNG_OK
         + ")  OR F.HdbStatus<>" + Globals.HDBNIEDERDRUCK + " AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND "
         + "(E.HdbStatus>" + Globals.HDBMELDUNG_OK + ")))";

        /// <summary>
        /// Equality tests replace the &gt;= of ALLESQL. An installation or measurement with a
        /// status above HDBMELDUNG_OK passes only the GIS variant. As in the GIS form, AND binds
        /// before OR, so the NIEDERDRUCK exclusion applies only to the EXISTS branch.
        /// </summary>
        public const string ALLESQLNOGIS = "WHERE ((F.HdbStatus=" + Globals.HDBUNTERSUCHT + " OR F.HdbStatus=" + Globals.HDBMELDUNG_OK
         + ") OR F.HdbStatus<>" + Globals.HDBNIEDERDRUCK + " AND EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND "
         + "(E.HdbStatus=" + Globals.HDBUNTERSUCHT + " OR E.HdbStatus=" + Globals.HDBMELDUNG_OK + ")))";

        /// <summary>
        /// Tests only the installation's own status and never looks at Emission. An installation
        /// with matching measurements but a non-matching own status is therefore left out, unlike
        /// with ALLESQL.
        /// </summary>
        public const string KESSELSQL = "WHERE (F.HdbStatus=" + Globals.HDBUNTERSUCHT + " OR F.HdbStatus>=" + Globals.HDBMELDUNG_OK + ")";

        /// <summary>
        /// Strict comparison: an installation whose status equals HDBMELDUNG_OK is excluded here
        /// but included by KESSELSQLNOGIS.
        /// </summary>
        public const string KESSELSQLGIS = "WHERE (F.HdbStatus>" + Globals.HDBMELDUNG_OK + ")";

        /// <summary>
        /// Keeps only the two exact statuses. Any value above HDBMELDUNG_OK falls to KESSELSQLGIS
        /// instead.
        /// </summary>
        public const string KESSELSQLNOGIS = "WHERE (F.HdbStatus=" + Globals.HDBUNTERSUCHT + " OR F.HdbStatus=" + Globals.HDBMELDUNG_OK + ")";

        public const string MESSUNGSQL = "WHERE F.HdbStatus<>" + Globals.HDBNIEDERDRUCK
         + " AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND "
         + "(E.HdbStatus=" + Globals.HDBUNTERSUCHT + " OR E.HdbStatus>=" + Globals.HDBMELDUNG_OK + ") AND E.Datum>=@Vondatum AND E.Datum<=@Bisdatum))";

        /// <summary>
        /// Same date window as MESSUNGSQL, but a measurement qualifies only with a status strictly
        /// above HDBMELDUNG_OK.
        /// </summary>
        public const string MESSUNGSQLGIS = "WHERE F.HdbStatus<>" + Globals.HDBNIEDERDRUCK
         + " AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND "
         + "(E.HdbStatus>" + Globals.HDBMELDUNG_OK + ") AND E.Datum>=@Vondatum AND E.Datum<=@Bisdatum))";

        /// <summary>
        /// Same date window as MESSUNGSQL, but a measurement qualifies only with exactly
        /// HDBUNTERSUCHT or HDBMELDUNG_OK.
        /// </summary>
        public const string MESSUNGSQLNOGIS = "WHERE F.HdbStatus<>" + Globals.HDBNIEDERDRUCK
            + " AND EXISTS (SELECT * FROM Emission E WHERE (E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND "
         + "(E.HdbStatus=" + Globals.HDBUNTERSUCHT + " OR E.HdbStatus=" + Globals.HDBMELDUNG_OK + ") AND E.Datum>=@Vondatum AND E.Datum<=@Bisdatum))";

        /// <summary>
        /// The fixed 2 is passed as a literal. Termintyp, period and due date come from the caller.
        /// </summary>
        public const string INSUPD_AUFGABE = "EXECUTE PROCEDURE INSUPD_ANLAGEAUFGABE (@Objekt, 2, @Refid, @Periode, @Bezeichnung, @Termintyp, @Faelligam)";

        /// <summary>
        /// The parameter order must match the procedure signature.
        /// </summary>
        public const string INSUPD_PERSON = "EXECUTE PROCEDURE INSUPD_PERSON1(@Id, @Titel, @Anrede, @Vorname, @Name1, @Name2, @Name3, " +
            "@Tel1, @Email, @Strasse, @Hnr, @Hnrtxt, @Staat, @Plz, @Ort)";

        /// <summary>
        /// This switches the owner link of an installation only. The person row itself is written
        /// with INSUPD_PERSON.
        /// </summary>
        public const string CHANGE_EIGENTUEMER = "UPDATE Feuerstaette SET EigentuemerId=@Eigentuemerid WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
        /// <summary>
        /// Reassigns the person of one dwelling. The Objekt test in the WHERE means a dwelling Id
        /// that belongs to another object matches no row.
        /// </summary>
        public const string CHANGE_PARTEI = "UPDATE Partei SET Person=@Personid WHERE Objekt=@Objekt AND Id=@Id";
        /// <summary>
        /// This also stamps the year on the object together with the new occupant.
        /// </summary>
        public const string CHANGE_BEWOHNER = "UPDATE Objekt SET Bewohner=@Personid, Jahr=@Jahr WHERE Nummer=@Objekt";

        public static TableDescription GetFeuerstaetteFromAnlagennr()
        {
            // Loads one installation by its register installation number. Because Objekt is an
            // inner join, an installation whose object row is missing returns nothing.
            var table = new TableDescription("FEUERUNGSANLAGE")
            {
                SqlSelect = @"SELECT F.ID FID, F.*, 
                            O.ID OXId, O.Objekttyp OXObjekttyp, O.Stringfeld OXStringfeld,O.Z10 OXZ10, O.Z13 OXZ13, O.Z12 OXZ12, O.Z14 OXZ14, O.Z15 OXZ15,O.FREI10 OXFREI10, O.FREI11 OXFREI11, O.FREI12 OXFREI12, O.FREI13 OXFREI13,
                            O.GwrCode OXGwrCode, O.GWZ1 OXGwz1, O.GWZ2 OXGwz2, O.GWZ3 OXGwz3, O.AgwrObjNr OXAgwrObjNr, O.AgwrSubcode OXAgwrSubcode,
                            P.ID BewID, P.Vorname BewVorname, P.Titel BewTitel, P.Titelname BewTitelname, P.Name1 BewName1, P.Name2 BewName2, P.AdresseID BewAdresseID, 
                            P.Tel1 BewTel1, P.Tel2 BewTel2, P.Tel3 BewTel3, P.Email BewEmail, P.Hnr BewHnr, P.HnrTxt BewHnrTxt, P.HausNr BewHausnr,
                            P.Strasse BewStrasse, P.Strassenkennziffer BewStrassenkennziffer,
                            P.PLZ BewPlz, P.Ort BewOrt, P.Ortkennziffer BewOrtkennziffer,
                            W.ID WohnungID, W.LfdNr WohnungLfdNr, W.Stiege, W.Geschoss, W.wgsnr,
                            P1.ID BenID, P1.Vorname BenVorname, P1.Titel BenTitel, P1.Titelname BenTitelname, P1.Name1 BenName1, P1.Name2 BenName2, 
                            P1.Tel1 BenTel1, P1.Tel2 BenTel2, P1.Tel3 BenTel3, P1.Email BenEmail, P1.Hnr BenHnr, P1.HnrTxt BenHnrTxt, P1.HausNr BenHausnr,
                            P1.Strasse BenStrasse,
                            P1.PLZ BenPlz, P1.Ort BenOrt,
                            G.Nr, G.Gemeinde,
                            AU.ID AUID, AU.Basisdatum, AU.periode,  AU.LetzteDurchfuehrung, AU.Faelligbis, AU.Termintyp, AU.Text,
                            HA.ID HAID, HA.Basisdatum, HA.periode,  HA.LetzteDurchfuehrung, HA.Faelligbis, HA.Termintyp, HA.Text
                            FROM Feuerstaette F
                            JOIN Objekt O ON F.Objekt=O.Nummer 
                            LEFT JOIN Personendaten P ON O.Bewohner=P.ID
                            LEFT JOIN Gemeinde G ON O.GemeindeNr=G.Nr
                            LEFT JOIN Partei W ON F.ParteiID=W.ID
                            LEFT JOIN Personendaten P1 ON W.Person=P1.ID
                            LEFT JOIN Aufgaben AU ON AU.ReferenzID=F.ID AND AU.Termintyp=3
                            LEFT JOIN Aufgaben HA ON HA.ReferenzID=F.ID AND HA.Termintyp=112",
                SqlCondition = "WHERE F.AnlNr=@Anlnr",
                Parameters = { new SqlParameterData("@Anlnr", DbType.String,20) },
            };
            // Sub-tables only read values, because AutoGenerateChangeSql is off. Changes to owners
            // and occupants go through the CHANGE_ and INSUPD_ statements instead.
            table.AddSubTable(new TableDescription("OBJEKT")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EObjekt),
                FirstFieldName = "OXID",
                FieldPrefix = "OX",
            });
            // FirstFieldName and FieldPrefix name the aliases in the SELECT above, such as BewID
            // and the Bew prefix. Renaming a column alias there needs the same change in the
            // sub-table that reads it.
            table.AddSubTable(new TableDescription("BEWOHNER")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EPersonendaten),
                FirstFieldName = "BEWID",
                FieldPrefix = "BEW",
            });
            // No FieldPrefix is set, so the dwelling columns after WohnungID are the unprefixed
            // Stiege, Geschoss and wgsnr.
            table.AddSubTable(new TableDescription("PARTEI")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EPartei),
                FirstFieldName = "WOHNUNGID",
            });
            // The user is reached through the dwelling's Person, so an installation without
            // ParteiID leaves every Ben column null.
            table.AddSubTable(new TableDescription("BENUTZER")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EPersonendaten),
                FirstFieldName = "BENID",
                FieldPrefix = "BEN",
            });
            // Starts at G.Nr, which is selected under its own name. A null here means the object
            // has no matching GemeindeNr.
            table.AddSubTable(new TableDescription("GEMEINDE")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EGemeinde),
                FirstFieldName = "NR",
            });
            // The AU and HA columns after their IDs share the same names, such as Basisdatum and
            // periode. The two task sub-tables are told apart only by their starting column, AUID
            // or HAID.
            table.AddSubTable(new TableDescription("AUFGABEN")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EAufgaben),
                FirstFieldName = "AUID",
            });
            // Reads the block that starts at HAID, which comes from the Aufgaben join with
            // Termintyp 112.
            table.AddSubTable(new TableDescription("HAINSPEKTION")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EAufgaben),
                FirstFieldName = "HAID",
            });
            // Returns the description with its seven read-only sub-tables and no update SQL.
            return table;
        }

        /// <summary>
        /// SqlCondition keeps installations whose own status is HDBUNTERSUCHT, or that have at
        /// least one measurement with that status. Installations with other statuses are not loaded
        /// unless a caller replaces the condition, for example with one of the constants above.
        /// SqlUpdate is keyed by Objekt and Bezeichnung, not by F.ID, so those two values must be
        /// bound for every written record.
        /// </summary>
        public static TableDescription GetTableFeuerstaette(DbInfo dbInfo)
        {
            // Main table for sending installations to the register and writing the answers back.
            // The object row comes from Objekt_Jahr, so @Jahr and @Firma must be bound. Only
            // activated years match, and installations without a matching year row drop out
            // because this is an inner join.
            var table = new TableDescription("KESSEL")
            {
                SqlSelect = @"SELECT F.ID FID, F.*, 
                            O.JAHR OJJAHR, 
                            OB.ID OXId, OB.Objekttyp OXObjekttyp, OB.Stringfeld OXStringfeld,OB.Z10 OXZ10, OB.Z13 OXZ13, OB.Z12 OXZ12, OB.Z14 OXZ14, OB.Z15 OXZ15,OB.FREI10 OXFREI10, OB.FREI11 OXFREI11, OB.FREI12 OXFREI12, OB.FREI13 OXFREI13,
                            OB.GwrCode OXGwrCode, OB.GWZ1 OXGwz1, OB.GWZ2 OXGwz2, OB.GWZ3 OXGwz3, OB.AgwrObjNr OXAgwrObjNr, OB.AgwrSubcode OXAgwrSubcode,
                            P.ID BewID, P.Vorname BewVorname, P.Titel BewTitel, P.Titelname BewTitelname, P.Name1 BewName1, P.Name2 BewName2, P.AdresseID BewAdresseID, 
                            P.Tel1 BewTel1, P.Tel2 BewTel2, P.Tel3 BewTel3, P.Email BewEmail, P.Hnr BewHnr, P.HnrTxt BewHnrTxt, P.HausNr BewHausnr,
                            P.Strasse BewStrasse, P.Strassenkennziffer BewStrassenkennziffer,
                            P.PLZ BewPlz, P.Ort BewOrt, P.Ortkennziffer BewOrtkennziffer,
                            W.ID WohnungID, W.LfdNr WohnungLfdNr, W.Stiege, W.Geschoss, W.wgsnr,
                            P1.ID BenID, P1.Vorname BenVorname, P1.Titel BenTitel, P1.Titelname BenTitelname, P1.Name1 BenName1, P1.Name2 BenName2, 
                            P1.Tel1 BenTel1, P1.Tel2 BenTel2, P1.Tel3 BenTel3, P1.Email BenEmail, P1.Hnr BenHnr, P1.HnrTxt BenHnrTxt, P1.HausNr BenHausnr,
                            P1.Strasse BenStrasse,
                            P1.PLZ BenPlz, P1.Ort BenOrt,
                            G.Nr, G.Gemeinde,
                            AU.ID AUID, AU.Basisdatum, AU.periode,  AU.LetzteDurchfuehrung, AU.Faelligbis, AU.Termintyp, AU.Text,
                            HA.ID HAID, HA.Basisdatum, HA.periode,  HA.LetzteDurchfuehrung, HA.Faelligbis, HA.Termintyp, HA.Text
                            FROM Feuerstaette F
                            JOIN Objekt_Jahr O ON F.Objekt=O.Objekt AND O.Aktiviert='" + Globals.JAHRAKTIV + @"' AND O.Jahr=@Jahr AND O.Firma=@Firma
                            LEFT JOIN Personendaten P ON O.Bewohner=P.ID
                            LEFT JOIN Objekt OB ON O.Objekt=OB.Nummer
                            LEFT JOIN Gemeinde G ON OB.GemeindeNr=G.Nr
                            LEFT JOIN Partei W ON F.ParteiID=W.ID
                            LEFT JOIN Personendaten P1 ON W.Person=P1.ID
                            LEFT JOIN Aufgaben AU ON AU.ReferenzID=F.ID AND AU.Termintyp=3
                            LEFT JOIN Aufgaben HA ON HA.ReferenzID=F.ID AND HA.Termintyp=112",
                SqlCondition = "WHERE (F.HdbStatus=" + Globals.HDBUNTERSUCHT
     + " OR EXISTS (SELECT * FROM Emission E WHERE E.Objekt=F.Objekt AND E.Feuerstaette=F.Bezeichnung AND E.HdbStatus=" + Globals.HDBUNTERSUCHT + "))",
                SqlUpdate = @"UPDATE Feuerstaette
                                SET AnlNr=@Anlnr, HdbBetrieb=@Hdbbetrieb, HDBDatum=@Hdbdatum, HdbStatus=@Hdbstatus, HDBErrMess=@Hdberrmess, 
                                    Frei15=@Frei15, 
                                    GWZ1=@Gwz1, GWZ2=@Gwz2, GWZ3=@Gwz3, Objektkz=@Objektkz,
                                    AgwrLfdNr=@AgwrlfdNr, AgwrTuer=@Agwrtuer, AgwrTop=@Agwrtop, AgwrStock=@Agwrstock, 
                                    AgwrLage=@Agwrlage, AgwrNutzungsart=@Agwrnutzungsart, AgwrNutzflaeche=@Agwrnutzflaeche 
                             WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung",
                AutoGenerateChangeSql = false,
                SqlOrder = "ORDER BY F.Objekt",
                RecordType = typeof(RecordKessel),
                FirstFieldIndex = 0,
                Limit = 100,
                DbInfo = dbInfo,
                Tablename = DbSql.FEUERSTAETTENTABLENAME,
            };
            // Runs only for updates and only when GisCondition holds, so the address data returned
            // by the register is written to the property only when it has changed. The 1 orders it
            // before the statement added next.
            table.SqlExecute.Add(new SqlExecute("EXECUTE PROCEDURE SET_GIS(@Objekt, @Jahr, @Gisstrasse, @Gishnr, @Gishnrtxt,@Gisplz, @Gisort, @Gwz1, @Gwz2, @Gwz3,  @Gwrcode,@Gisgemeindenr, @Gisgemeindename, @Gisortkennziffer, @Gisstrassenkennziffer, @Gisbezirkskennziffer, @Gischangeadr)",
                        UpdateStates.Update, 1, GisCondition));
            // COALESCE keeps an object number and subcode that are already stored, so the register
            // values fill only empty fields and never overwrite existing ones. Order 2 runs it
            // after SET_GIS.
            table.SqlExecute.Add(new SqlExecute("UPDATE Objekt SET AgwrObjNr=COALESCE(AgwrObjNr, @AgwrobjNr), AGWRSubcode=COALESCE(AgwrSubcode, @Agwrsubcode) WHERE Nummer=@Objekt", UpdateStates.Update, 2, GisCondition));
            // @Jahr and @Firma feed the Objekt_Jahr join in the SELECT, and @Jahr is also passed
            // to SET_GIS.
            table.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@Firma", DbType.Int16));
            // The date pair is what the MESSUNGSQL constants refer to, so one of those filters can
            // serve as this table's condition.
            table.Parameters.Add(new SqlParameterData("@Vondatum", DbType.DateTime));
            table.Parameters.Add(new SqlParameterData("@Bisdatum", DbType.DateTime));
            table.Parameters.Add(new SqlParameterData("@Vonobjekt", DbType.String, 10));
            table.Parameters.Add(new SqlParameterData("@Bisobjekt", DbType.String, 10));
            // @Objekt and @Bezeichnung form the WHERE key of SqlUpdate, and @Objekt also keys both
            // extra statements.
            table.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
            table.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.String, 10));
            table.Parameters.Add(new SqlParameterData("@Anlnr", DbType.String, 20));
            table.Parameters.Add(new SqlParameterData("@Hdbdatum", DbType.DateTime));
            // The status is bound as a single character, so any status code longer than one
            // character is cut or rejected by the provider.
            table.Parameters.Add(new SqlParameterData("@Hdbstatus", DbType.String, 1));
            table.Parameters.Add(new SqlParameterData("@Hdberrmess", DbType.String, 255));
            table.Parameters.Add(new SqlParameterData("@Hdbbetrieb", DbType.String, 3));
            table.Parameters.Add(new SqlParameterData("@Frei15", DbType.String, 255));
            table.Parameters.Add(new SqlParameterData("@Gisstrasse", DbType.String, 40));
            // Int16 limits the house number to 32767.
            table.Parameters.Add(new SqlParameterData("@Gishnr", DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@Gishnrtxt", DbType.String, 40));
            table.Parameters.Add(new SqlParameterData("@Gisplz", DbType.String, 6));
            table.Parameters.Add(new SqlParameterData("@Gisort", DbType.String, 40));
            // The three GWZ values are written to Feuerstaette by SqlUpdate and are passed again
            // to SET_GIS.
            table.Parameters.Add(new SqlParameterData("@Gwz1", DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Gwz2", DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Gwz3", DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Objektkz", DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@Gwrcode", DbType.String, 40));
            table.Parameters.Add(new SqlParameterData("@Gisgemeindenr", DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Gisgemeindename", DbType.String, 80));
            table.Parameters.Add(new SqlParameterData("@Gisortkennziffer", DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Gisstrassenkennziffer", DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Gisbezirkskennziffer", DbType.Int32));
            // Last argument of SET_GIS, bound from the record like the other Gis values.
            table.Parameters.Add(new SqlParameterData("@Gischangeadr", DbType.Int32));
            // These Agwr parameters are used only by SqlUpdate, to write register dwelling data
            // onto the installation row.
            table.Parameters.Add(new SqlParameterData("@AgwrlfdNr", DbType.String, 5));
            table.Parameters.Add(new SqlParameterData("@Agwrtuer", DbType.String, 20));
            table.Parameters.Add(new SqlParameterData("@Agwrtop", DbType.String, 20));
            table.Parameters.Add(new SqlParameterData("@Agwrstock", DbType.String, 3));
            table.Parameters.Add(new SqlParameterData("@AgwrLage", DbType.String, 40));
            table.Parameters.Add(new SqlParameterData("@Agwrnutzungsart", DbType.String, 255));
            table.Parameters.Add(new SqlParameterData("@Agwrnutzflaeche", DbType.Single));
            // Used only by the COALESCE update of Objekt, so they take effect only when
            // GisCondition holds.
            table.Parameters.Add(new SqlParameterData("@AgwrobjNr", DbType.String, 10));
            table.Parameters.Add(new SqlParameterData("@Agwrsubcode", DbType.String, 4));
            // The object sub-table reads the OB columns from a LEFT JOIN on Objekt. A missing
            // object row leaves it empty without dropping the installation, whereas the
            // Objekt_Jahr join does drop it.
            table.AddSubTable(new TableDescription("OBJEKT")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EObjekt),
                FirstFieldName = "OXID",
                FieldPrefix = "OX",
            });
            // The occupant comes from Objekt_Jahr.Bewohner, so it reflects the year bound in
            // @Jahr, not the current occupant on Objekt.
            table.AddSubTable(new TableDescription("BEWOHNER")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EPersonendaten),
                FirstFieldName = "BEWID",
                FieldPrefix = "BEW",
            });
            // Same column layout as in GetFeuerstaetteFromAnlagennr, so a change to either SELECT
            // needs the matching change in the other.
            table.AddSubTable(new TableDescription("PARTEI")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EPartei),
                FirstFieldName = "WOHNUNGID",
            });
            // Reached through the dwelling, as in the lookup by installation number.
            table.AddSubTable(new TableDescription("BENUTZER")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EPersonendaten),
                FirstFieldName = "BENID",
                FieldPrefix = "BEN",
            });
            // The municipality is joined through OB, so it is null whenever the Objekt row is
            // missing.
            table.AddSubTable(new TableDescription("GEMEINDE")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EGemeinde),
                FirstFieldName = "NR",
            });
            // Task rows are joined by F.ID with Termintyp 3, not by Objekt and Bezeichnung.
            table.AddSubTable(new TableDescription("AUFGABEN")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EAufgaben),
                FirstFieldName = "AUID",
            });
            // Reads the Termintyp 112 block starting at HAID.
            table.AddSubTable(new TableDescription("HAINSPEKTION")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EAufgaben),
                FirstFieldName = "HAID",
            });
            // Measurements, address-book entries and persons are loaded as detail tables of each
            // installation.
            table.AddDetailTable(GetTableMessung(dbInfo));
            // The address-book and person details each select by @Id alone. They read one entry
            // for each Id that is bound.
            table.AddDetailTable(GetTableAdrBuch(dbInfo));
            // Persons are read from Personendaten, the same table that the occupant and user joins
            // use.
            table.AddDetailTable(GetTablePerson(dbInfo));
            // Callers still bind @Jahr, @Firma and any parameters their chosen condition uses
            // before reading.
            return table;
        }

        /// <summary>
        /// Matches the condition signature that SqlExecute takes. It is evaluated per record, so
        /// one batch can run SET_GIS for some installations and skip it for others.
        /// </summary>
        private static bool GisCondition(IRecBase record)
        {
            // Only a RecordKessel whose GisChanged flag is set passes. Any other record type, or a
            // null record, yields false, so the address and register-code statements registered
            // with this condition are skipped for it.
            return (record as RecordKessel)?.GisChanged ?? false;
        }

        /// <summary>
        /// Emission measurements of one installation, matched by Objekt and Feuerstaette. They are
        /// ordered by date, so the newest measurement comes last.
        /// </summary>
        public static TableDescription GetTableMessung(DbInfo dbInfo)
        {
            // VWP_PersonHistory is called for each measurement with the tester's history id,
            // person and the measurement date. The join keeps only a result whose ID is above 0,
            // and otherwise Titelname stays null. This filter uses literal status values '1' and
            // '4' rather than the Globals constants, so changing those constants does not change
            // it. SqlUpdate is keyed by the measurement Id alone.
            var table = new TableDescription("MESSUNGEN")
            {
                SqlSelect = @"SELECT E.*, A.ID PrueferID, A.Bezeichnung, u_Str2Name(P.Titel, P.Vorname, P.Name1) Titelname, A.Eintragstyp
                            FROM EMISSION E
                            LEFT JOIN Adressbuch A ON E.Pruefer=A.ID
                            LEFT JOIN VWP_PersonHistory(A.PersonHistoryID, A.Person, E.Datum) X ON X.ID>0
                            LEFT JOIN Person P ON X.ID=P.ID",
                SqlCondition = "WHERE E.Objekt=@Objekt AND E.Feuerstaette=@Feuerstaette AND (E.HdbStatus='1' OR E.HdbStatus>='4')",
                SqlUpdate = "UPDATE EMISSION SET HDBDatum=@Hdbdatum, HdbStatus=@Hdbstatus, HDBErrMess=@Hdberrmess, FREI14=@Frei14, FREI15=@Frei15 WHERE Id=@Id",
                AutoGenerateChangeSql = false,
                SqlOrder = "ORDER BY E.Datum",
                RecordType = typeof(RecordMessung),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                Parameters = { new SqlParameterData("@Id", DbType.Int32),
                    new SqlParameterData("@Objekt", DbType.String),
                    new SqlParameterData("@Feuerstaette", DbType.String),
                    new SqlParameterData("@Hdbdatum", DbType.DateTime),
                    new SqlParameterData("@Hdbstatus", DbType.String, 1),
                    new SqlParameterData("@Hdberrmess", DbType.String, 255),
                    new SqlParameterData("@Frei14", DbType.String, 255),
                    new SqlParameterData("@Frei15", DbType.String, 255)},
            };
            // Starts at the PrueferID alias of A.ID. The columns after it are Bezeichnung,
            // Titelname and Eintragstyp from the SELECT.
            table.AddSubTable(new TableDescription("PRUEFER")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EVwAdrbuch),
                FirstFieldName = "PRUEFERID",
            });
            // Needs @Objekt and @Feuerstaette bound; the update parameters are needed only when
            // writing.
            return table;
        }

        /// <summary>
        /// Read-only lookup of one address-book entry by Id.
        /// </summary>
        public static TableDescription GetTableAdrBuch(DbInfo dbInfo)
        {
            // Reads the VW_AdrBuch view and defines no change SQL, so edits to these rows are not
            // written through this description.
            var table = new TableDescription("ADRBUCH")
            {
                SqlSelect = @"SELECT AB.ID, AB.Bezeichnung, AB.Anrede, AB.Titel, AB.Vorname, AB.Titelname, AB.Name1, AB.Name2, AB.Name3, AB.Anschrift, AB.Strasse, AB.HausNr, AB.PLZ, AB.Ort, AB.Tel1, AB.Email
                            FROM VW_AdrBuch AB",
                SqlCondition = "WHERE AB.ID=@Id",
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EVwAdrbuch),
                DbInfo = dbInfo,
                Parameters = { new SqlParameterData("@Id", DbType.Int32) },
            };
            // Only @Id needs a value.
            return table;
        }

        /// <summary>
        /// Read-only lookup of one person row by Id. It uses the same column names as the person
        /// sub-tables so it fills EPersonendaten.
        /// </summary>
        public static TableDescription GetTablePerson(DbInfo dbInfo)
        {
            // Unlike the address-book lookup, this also selects Hnr and HnrTxt, which the person
            // sub-tables read as well.
            var table = new TableDescription("PERSON")
            {
                SqlSelect = @"SELECT AB.ID, AB.Anrede, AB.Titel, AB.Vorname, AB.Titelname, AB.Name1, AB.Name2, AB.Name3, AB.Anschrift, AB.Strasse, AB.Hausnr, AB.PLZ, AB.Ort, 
                            AB.Hnr, AB.HnrTxt, 
                            AB.Tel1, AB.Email
                            FROM Personendaten AB",
                SqlCondition = "WHERE AB.ID=@Id",
                AutoGenerateChangeSql = false,
                RecordType = typeof(QuaneNo.Base.EPersonendaten),
                DbInfo = dbInfo,
                Parameters = { new SqlParameterData("@Id", DbType.Int32) },
            };
            // Only @Id needs a value.
            return table;
        }

        /// <summary>
        /// Finds the occupant and address of an object for a given year. All joins are inner joins,
        /// so an object without an occupant, an address or a place returns no row.
        /// </summary>
        public static TableDescription Objektsuche(DbInfo dbInfo)
        {
            // Reads Person and Adresse, not Personendaten. The condition binds only @Jahr and
            // @Objekt.
            var table = new TableDescription("OBJEKTSUCHE")
            {
                SqlSelect = @"SELECT OJ.Objekt, P.Vorname, P.Name1, A.Strasse, P.Hnr, P.Hnrtxt, Ort.PLZ, Ort.Ort
                                FROM Objekt_Jahr OJ 
                                JOIN Person P ON OJ.Bewohner=P.ID
                                JOIN Adresse A ON P.Adresse=A.ID
                                JOIN Ort ON A.Ort=Ort.ID",
                SqlCondition = "WHERE OJ.Jahr=@Jahr AND OJ.Objekt=@Objekt",
                RecordType = typeof(QuaneNo.Base.EJahresobjekte),
                AutoGenerateChangeSql = false,
                Parameters = { new SqlParameterData("@Objekt", DbType.String),
                    new SqlParameterData("@Jahr", DbType.Int16),
                    new SqlParameterData("@Strasse", DbType.String),
                    new SqlParameterData("@Hnr", DbType.Int32),
                    new SqlParameterData("@Hnrtxt", DbType.String),
                    new SqlParameterData("@Plz", DbType.String),},
            };
            // The Strasse, Hnr, Hnrtxt and Plz parameters are declared but not referenced in this
            // condition.
            return table;
        }

        /// <summary>
        /// Looks up one installation by object and designation.
        /// </summary>
        public static TableDescription FeuerstaetteNachObjekt(DbInfo dbInfo)
        {
            // Keyed by Objekt and Bezeichnung, the same pair that keys the installation update in
            // GetTableFeuerstaette. AnlNr is selected so a caller can see whether a register
            // number is already stored.
            var table = new TableDescription("FEUERSTAETTENACHOBJEKT")
            {
                SqlSelect = @"SELECT F.ID, F.Objekt, F.Bezeichnung, F.Typbezeichnung, F.Brennstoffart, F.Kesselhersteller, F.AnlNr
                            FROM Feuerstaette F",
                SqlCondition = "WHERE F.Objekt=@Objekt AND F.Bezeichnung=@Bezeichnung",
                RecordType = typeof(QuaneNo.Base.EFeuerstaette),
                AutoGenerateChangeSql = false,
                Parameters = { new SqlParameterData("@Objekt", DbType.String),
                     new SqlParameterData("@Bezeichnung", DbType.String),
                     new SqlParameterData("@Brennstoffart", DbType.String)
                }
            };
            // No DbInfo is set on this description, unlike the main table and its detail tables.
            return table;
        }
        /// <summary>
        /// Lists the dwellings of an object. Inserts go through INSERT_PARTEI, which gets NULL, 'N'
        /// and 'Partei' as fixed arguments. Only the dwelling, name, phone and GWZ values come from
        /// the record.
        /// </summary>
        public static TableDescription ParteienImObjekt(DbInfo dbInfo)
        {
            // The SqlInsert arguments are positional, so their order must match the INSERT_PARTEI
            // signature. Only an insert statement is set. With AutoGenerateChangeSql off, no
            // update or delete statement exists for this description.
            var table = new TableDescription("PARTEIENIMOBJEKT")
            {
                SqlSelect = @"SELECT *
                            FROM VW_PARTEI",
                SqlCondition = "WHERE Objekt=@Objekt",
                RecordType = typeof(QuaneNo.Base.EVwPartei),
                AutoGenerateChangeSql = false,
                SqlInsert = @"EXECUTE PROCEDURE INSERT_PARTEI (@Parteiid, @Objekt, NULL, @Stiege, @Geschoss, @Wgsnr, @Lfdnr, @Vorname, @Name1, 'N', 'Partei', @Tel1, 
                              @Gwz1, @Gwz2, @Gwz3, NULL)",
                Parameters = { new SqlParameterData("@Parteiid", DbType.Int32),
                     new SqlParameterData("@Objekt", DbType.String),
                     new SqlParameterData("@Stiege", DbType.String),
                     new SqlParameterData("@Geschoss", DbType.String),
                     new SqlParameterData("@Wgsnr", DbType.String),
                     new SqlParameterData("@Lfdnr", DbType.Int32),
                     new SqlParameterData("@Vorname", DbType.String),
                     new SqlParameterData("@Name1", DbType.String),
                     new SqlParameterData("@Objekttyp", DbType.String),
                     new SqlParameterData("@Tel1", DbType.String),
                     new SqlParameterData("@Gwz1", DbType.Int32),
                     new SqlParameterData("@Gwz2", DbType.Int32),
                     new SqlParameterData("@Gwz3", DbType.Int32)
                }
            };
            // Reads need only @Objekt; the other parameters serve the insert.
            return table;
        }
    }
}
