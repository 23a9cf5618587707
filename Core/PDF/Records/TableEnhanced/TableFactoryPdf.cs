/*
 * Static factory methods assemble TableDescription objects. Each one sets a select, an optional
 * WHERE condition and ORDER BY, the record type rows are read into, the parameter list, a table id
 * and usually a SqlGenerator from TableFactory, some of them first passed through
 * TableFactoryLegacy.ConvertDsTable. Tables linked to a person repeat the address and place
 * columns in each row under BEW and BEWADR aliases, and most repeat the person columns as well;
 * SADRESSE, SORT and in most cases SPERSON sub-tables then pick those columns out again. Several
 * methods start from a description built by TableFactory, TableFactoryAnlage or another method
 * here and overwrite chosen fields; GetTableObjAufgaben attaches GetTerminErledigt, which itself
 * starts from GetTableObjErledigt. DbInfo.Mobile and DbInfo.DbVersion choose between query and
 * save variants, and the class has no fields, so calls share no state and may run in any order.
 */
using QuaneNo.Base;
using QuaneNo.Base.TablesEnhanced;
using MeldaVex.DBConnection;
using System.Data;
using PDF.Records.EntityEnhanced;
using QuaneNo.Records.Anlage.TableEnhanced;
using QuaneNo.Records;

namespace PDF.Records.TableEnhanced
{
    /// <summary>
    /// Builds the TableDescription objects used by the PDF record and report forms. Each method
    /// returns a new instance on every call, so callers may change the result without affecting
    /// other callers. Parameters named in a SqlCondition must also appear in Parameters, or they
    /// cannot be bound when the query runs.
    /// </summary>
    public class TableFactoryPdf
    {
        public static TableDescription GetJahresobjekteSelection(DbInfo dbInfo)
        {
            // The filters use LIKE, so callers supply the wildcards. Passing '%' for a text filter
            // matches every non-NULL value, but rows where that column is NULL are still excluded.
            // Limit caps the result at 200 rows.
            TableDescription ret = new TableDescription("JAHRESOBJEKT")
            {
                SqlSelect = "SELECT X.Id, X.Nummer, X.Titelname, X.Adresse, X.PLZ, X.Ort FROM Jahresobjekte X",
                SqlCondition = "WHERE X.Jahr = @Jahr and X.Nummer  like @Nummer and X.Titelname like @Titelname and X.Adresse like @Adresse",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Nummer",
                RecordType = typeof(DGObjekt),
                FirstFieldIndex = 0,
                Limit = 200,
                DbInfo = dbInfo,
                TableId = 1048,
                SqlGenerator = TableFactory.GetDsTableJahresobjekte(),
                Parameters =
                {
                    new SqlParameterData("@Nummer", System.Data.DbType.String),
                     new SqlParameterData("@Jahr", System.Data.DbType.String),
                      new SqlParameterData("@Titelname", System.Data.DbType.String),
                       new SqlParameterData("@Adresse", System.Data.DbType.String)
                }
            };
            return ret;
        }

        public static TableDescription GetObjekteSelection(DbInfo dbInfo)
        {
            // Titelname and Adresse are built in SQL. COALESCE turns each NULL part into '' before
            // concatenation, because || with a NULL operand yields NULL and would blank the whole
            // column. Example: Strasse 'Hauptstr' with Hnr NULL gives 'Hauptstr ', with the
            // separating space still in place. The house number comes from the person row, not the
            // address row. The inner JOINs drop any object whose Bewohner has no person, address
            // or place row.
            TableDescription ret = new TableDescription("OBJEKT")
            {
                SqlSelect = @"SELECT X.Id, X.Nummer, X.ID, COALESCE(P.Titel,'') || COALESCE(P.Vorname,'') || COALESCE(P.Name1,'') as Titelname, COALESCE(A.Strasse,'') || ' ' || COALESCE(P.Hnr,'') as Adresse, OO.PLZ Plz
                            FROM Objekt X
                            JOIN Person P ON X.Bewohner=P.ID
                            JOIN Adresse A ON P.Adresse=A.ID
                            JOIN ORT OO ON A.Ort=OO.ID",
                SqlCondition = "WHERE X.Nummer like @Nummer",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Nummer",
                RecordType = typeof(DGObjekt),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1048,
                SqlGenerator = TableFactory.GetDsTableObjekt(),
                Parameters =
                {
                    new SqlParameterData("@Nummer", System.Data.DbType.String)
                }
            };
            return ret;

        }

        public static TableDescription GetFeuerstaetteSelectionFromPartei(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("FEUERSTAETTE")
            {
                SqlSelect = "SELECT X.* FROM Feuerstaette X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                SqlCondition = "WHERE X.PARTEIID=@Parteiid AND X.Altanlage='N'",
                RecordType = typeof(DGFeuerstaette),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1023,
                SqlGenerator = TableFactory.GetDsTableFeuerstaette(),
                Parameters =
                {
                    new SqlParameterData("@Parteiid", System.Data.DbType.Int32)
                }
            };
            return ret;
        }
        /// <summary>
        /// Fireplaces of an object that belong to no party: PARTEIID must be NULL and Altanlage
        /// must be 'N'. The object number is bound as a string here, while the party variant binds
        /// an Int32 party id.
        /// </summary>
        public static TableDescription GetFeuerstaetteFromObjekt(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("FEUERSTAETTE")
            {
                SqlSelect = "SELECT X.* FROM Feuerstaette X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                SqlCondition = "WHERE X.OBJEKT=@Objekt and X.PARTEIID is null AND X.Altanlage='N'",
                RecordType = typeof(DGFeuerstaette),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1023,
                SqlGenerator = TableFactory.GetDsTableFeuerstaette(),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String)
                }
            };
            return ret;
        }

        public static TableDescription GetFeuerstaetteFromAll(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("FEUERSTAETTE")
            {
                SqlSelect = "SELECT X.* FROM Feuerstaette X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                SqlCondition = "WHERE X.OBJEKT=@Objekt AND X.Altanlage='N'",
                RecordType = typeof(DGFeuerstaette),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1023,
                SqlGenerator = TableFactory.GetDsTableFeuerstaette(),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String)
                }
            };
            return ret;
        }

        /// <summary>
        /// All chimneys of an object, with or without a party. Unlike the fireplace variants there
        /// is no Altanlage filter, so every chimney row with this OBJEKT value is returned, sorted
        /// by Bezeichnung.
        /// </summary>
        public static TableDescription GetRauchfaengeFromAll(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("RAUCHFANG")
            {
                SqlSelect = "SELECT X.* FROM Rauchfang X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                SqlCondition = "WHERE X.OBJEKT=@Objekt",
                RecordType = typeof(DGRauchfang),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1062,
                SqlGenerator = TableFactory.GetDsTableRauchfang(),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String)
                }
            };
            return ret;
        }

        /// <summary>
        /// Chimneys of the object that are not assigned to a party, that is, rows whose PARTEIID is
        /// NULL.
        /// </summary>
        public static TableDescription GetRauchfaengeFromObjekt(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("RAUCHFANG")
            {
                SqlSelect = "SELECT X.* FROM Rauchfang X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                SqlCondition = "WHERE X.OBJEKT=@Objekt and X.PARTEIID is null",
                RecordType = typeof(DGRauchfang),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1062,
                SqlGenerator = TableFactory.GetDsTableRauchfang(),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String)
                }
            };
            return ret;
        }

        /// <summary>
        /// Chimneys of one party within one object. Both parameters must be set. A party id paired
        /// with a different object number returns no rows, because the two tests are joined by AND.
        /// </summary>
        public static TableDescription GetRauchfaengeFromPartei(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("RAUCHFANG")
            {
                SqlSelect = "SELECT X.* FROM Rauchfang X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                SqlCondition = "WHERE X.OBJEKT=@Objekt and X.PARTEIID=@Parteiid",
                RecordType = typeof(DGRauchfang),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1062,
                SqlGenerator = TableFactory.GetDsTableRauchfang(),
                Parameters =
                {
                    new SqlParameterData("@Parteiid", System.Data.DbType.Int32),
                    new SqlParameterData("@Objekt", System.Data.DbType.String)
                }
            };
            return ret;
        }

        /// <summary>
        /// Parties of an object with the surname (Name1) of the linked person, ordered by floor
        /// (GESCHOSS). The LEFT JOIN keeps parties that have no person, and their Name column is
        /// then NULL. Unlike the other selection lists in this class, no SqlGenerator is assigned
        /// here.
        /// </summary>
        public static TableDescription GetParteienSelection(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("PARTEI")
            {
                SqlSelect = "SELECT X.ID, X.OBJEKT, X.WGSNR, X.GESCHOSS, PE.Name1 Name FROM Partei X LEFT JOIN PERSON PE ON X.PERSON=PE.ID",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.GESCHOSS",
                SqlCondition = "WHERE X.Objekt=@Objekt",
                RecordType = typeof(DGPartei),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1056,
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String)
                }
            };
            return ret;
        }

        public static TableDescription GetLeistungenFromObjekt(DbInfo dbInfo)
        {
            // Although Tarif is LEFT JOINed, the WHERE test on T.Formular is not true for services
            // without a matching tariff, since Upper(NULL) is NULL, so those services are left
            // out. KBID is read as ID, and rows are ordered by Lfdnr and then Tarif. Among the
            // descriptions built in this class, only this one sets FieldPrefix to 'X.' on the main
            // table.
            TableDescription ret = new TableDescription("LEISTUNGEN")
            {
                SqlSelect = "SELECT  X.KBID ID, X.Objekt, X.Tarif, X.Bezeichnung, X.Kehrung, X.Stk  FROM VW_Leistung X LEFT JOIN Tarif T ON X.TARIF = T.TARIFNR",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Lfdnr, X.Tarif",
                SqlCondition = "WHERE X.Objekt=@Objekt and X.Jahr=@Jahr and Upper(T.Formular) like @Formular",
                RecordType = typeof(DGLeistung),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1030,
                SqlGenerator = TableFactory.GetDsTableVwLeistung(),
                FieldPrefix = "X.",
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String),
                    new SqlParameterData("@Jahr", System.Data.DbType.Int16),
                     new SqlParameterData("@Formular", System.Data.DbType.String)
                }
            };
            return ret;
        }

        /// <summary>
        /// Completed appointments of an object that are not assigned to any party (PARTEIID is
        /// NULL).
        /// </summary>
        public static TableDescription GetTerminErledigtFromObjekt(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("TERMINERLEDIGT")
            {
                SqlSelect = "SELECT X.* FROM TerminErledigt X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                SqlCondition = "WHERE X.Objekt=@Objekt and X.PARTEIID is null",
                RecordType = typeof(DGTerminErledigt),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1074,
                SqlGenerator = TableFactory.GetDsTableTerminerledigt(),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String)
                }
            };
            return ret;
        }

        /// <summary>
        /// All completed appointments of an object, including those assigned to a party.
        /// </summary>
        public static TableDescription GetTerminErledigtFromAll(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("TERMINERLEDIGT")
            {
                SqlSelect = "SELECT X.* FROM TerminErledigt X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                SqlCondition = "WHERE X.Objekt=@Objekt",
                RecordType = typeof(DGTerminErledigt),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1074,
                SqlGenerator = TableFactory.GetDsTableTerminerledigt(),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String)
                }
            };
            return ret;
        }

        public static TableDescription GetTerminErledigtFromPartei(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("TERMINERLEDIGT")
            {
                SqlSelect = "SELECT X.* FROM TerminErledigt X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                SqlCondition = "WHERE X.PARTEIID=@Parteiid",
                RecordType = typeof(DGTerminErledigt),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1074,
                SqlGenerator = TableFactory.GetDsTableTerminerledigt(),
                Parameters =
                {
                    new SqlParameterData("@Parteiid", System.Data.DbType.Int32)
                }
            };
            return ret;
        }

        /// <summary>
        /// Address-book entries with their person, address and place columns repeated in one row,
        /// ordered by the person's surname (P.Name1).
        /// </summary>
        public static TableDescription GetTableAdressbuch(DbInfo dbInfo)
        {
            // The Person join uses X.ID=P.ID, so an entry and its person share one id value. LEFT
            // JOINs keep entries whose person, address or place is missing, and the BEW columns
            // are then NULL. ID is selected once by name and again inside X.*. AutoPostSubRecords
            // is false, so changes in the three sub-records are not saved together with the entry.
            TableDescription ret = new TableDescription("ADRESSBUCH")
            {
                SqlSelect = @"SELECT X.ID, X.*,
                            P.ID BewID, P.Anrede BewAnrede, P.Titel BewTitel, P.Vorname BewVorname, P.Name1 BewName1, P.Name2 BewName2, P.Name3 BewName3, 
                            P.Adresse BewAdresse, P.Hnr BewHnr, P.HnrTxt BewHnrTxt,
                            P.Tel1 BewTel1, P.Tel2 BewTel2, P.Tel3 BewTel3, P.Fax BewFax, P.SMSIndex BewSMSIndex,
                            P.Email BewEmail, P.Email2 BewEmail2, P.EmailPermission BewEmailPermission,
                            A.ID BewAdrID, A.Strasse BewAdrStrasse, A.Ort BewAdrOrt,
                            OO.PLZ BewPlz, OO.Ort BewOrt, OO.Staat BewStaat
                            FROM Adressbuch X
                            LEFT JOIN Person P ON X.ID=P.ID
                            LEFT JOIN Adresse A ON P.Adresse=A.ID
                            LEFT JOIN ORT OO ON A.Ort=OO.ID",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY P.Name1",
                RecordType = typeof(PAdressbuch),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1001,
                AutoPostSubRecords = false,
                SqlGenerator = TableFactory.GetDsTableAdressbuch()
            };
            // Each sub-table takes the columns that start with its FieldPrefix, beginning at the
            // named first field. SORT is located by BEWPLZ, not by an id column.
            ret.AddSubTable(new
                TableDescription("SPERSON") { AutoGenerateChangeSql = true, RecordType = typeof(EPerson), FirstFieldName = "BEWID", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTablePerson(), TableId = 1057 });
            // The address part starts at BEWADRID and uses the longer BEWADR prefix, which sets
            // its columns apart from the person columns under BEW.
            ret.AddSubTable(new
                TableDescription("SADRESSE") { AutoGenerateChangeSql = true, RecordType = typeof(EAdresse), FirstFieldName = "BEWADRID", FieldPrefix = "BEWADR", SqlGenerator = TableFactory.GetDsTableAdresse(), TableId = 1002 });
            ret.AddSubTable(new
                TableDescription("SORT") { AutoGenerateChangeSql = true, RecordType = typeof(EOrt), FirstFieldName = "BEWPLZ", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTableOrt(), TableId = 1054 });
            // The sub-tables carry the TableIds 1057, 1002 and 1054, which the customer, object
            // and party descriptions also use for their person, address and place parts.
            return ret;
        }

        /// <summary>
        /// Combined chimney and fireplace view for one object, for reading only. No change SQL is
        /// generated and no SqlGenerator is set.
        /// </summary>
        public static TableDescription GetTableObjAnlagen(DbInfo dbInfo)
        {
            // One row per chimney and fireplace pair. A chimney with three fireplaces gives three
            // rows, and one with none gives a single row whose F columns are NULL. A fireplace is
            // matched by equal Objekt and by its Rauchfang text equal to the chimney's
            // Bezeichnung, not by an id. Sorting by both names keeps each chimney's rows together.
            TableDescription ret = new TableDescription("ANLAGEN")
            {
                SqlSelect = @"SELECT X.*,
                            F.ID FID, F.*
                            FROM Rauchfang X
                            LEFT JOIN Feuerstaette F ON F.Objekt=X.Objekt AND X.Bezeichnung=F.Rauchfang",
                SqlCondition = "WHERE X.Objekt = @Objekt",
                SqlOrder = "ORDER BY X.Bezeichnung, F.Bezeichnung",
                AutoGenerateChangeSql = false,
                RecordType = typeof(PAbgasanlage),
                FirstFieldIndex = 0,
                DbInfo = dbInfo
            };
            // The fireplace part of each row is read through the FID alias. The sub-table has no
            // generator and AutoGenerateChangeSql is false, so this view is only for reading.
            ret.AddSubTable(new
                    TableDescription("FEUERSTAETTE")
            { AutoGenerateChangeSql = false, RecordType = typeof(RecordFeuer), FirstFieldName = "FID" });
            // The object number is bound as a string of length 10, as in the other object-scoped
            // tables.
            ret.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, 10));
            return ret;
        }

        /// <summary>
        /// Tasks of one object, with the latest due date first (FaelligBis DESC), their task-type
        /// columns, and a detail table that lists each task's completed appointments.
        /// </summary>
        public static TableDescription GetTableObjAufgaben(DbInfo dbInfo)
        {
            // Starts from the general task table, then replaces its query, condition, order and
            // record type for the per-object view. Settings that are not overwritten here stay as
            // GetTableAufgaben set them.
            TableDescription ret = TableFactory.GetTableAufgaben(dbInfo);
            // TK columns follow X.*, with TK.ID renamed to TKID. The LEFT JOIN keeps tasks with no
            // Termintyp, or one that has no TerminTypen row, and their TK fields are then NULL.
            // Farbe is read here, but not in the appointment and completed-appointment selects
            // below.
            ret.SqlSelect = @"SELECT
                                X.ID, X.*,
                                TK.ID TKID, TK.Kategorie, TK.Farbe, TK.Tarif, TK.MusterrechnungID, TK.SortNr, TK.DefaultPeriode
                              FROM Aufgaben X
                              LEFT JOIN TerminTypen TK ON X.Termintyp=TK.ID";
            ret.SqlCondition = "WHERE X.Objekt = @Objekt";
            ret.SqlOrder = "ORDER BY X.FaelligBis DESC";
            ret.AutoGenerateChangeSql = true;
            ret.RecordType = typeof(PAufgaben);
            ret.FirstFieldIndex = 0;
            // This overrides whatever table id GetTableAufgaben assigned.
            ret.TableId = 1079;
            // Task types are read through the TKID alias so their ID does not collide with the
            // task's own ID.
            ret.AddSubTable(new TableDescription("TERMINTYP") { AutoGenerateChangeSql = true, RecordType = typeof(ETermintypen), FirstFieldName = "TKID", SqlGenerator = TableFactory.GetDsTableTermintypen() });
            // The detail table loads the completed appointments of each task. It filters on
            // @Objekt and @Id, where @Id is the task id.
            ret.AddDetailTable(GetTerminErledigt(dbInfo));
            // Sub-records are not saved automatically together with the task.
            ret.AutoPostSubRecords = false;
            return ret;
        }

        public static TableDescription GetTerminErledigt(DbInfo dbInfo)
        {
            // Starts from GetTableObjErledigt, so its select, generator and TERMINTYP sub-table
            // are kept. Only the condition, order and parameters are narrowed here.
            TableDescription ret = GetTableObjErledigt(dbInfo);
            // Both parameters must be given. A task id from another object returns no rows,
            // because Objekt and AufgabenID are joined by AND.
            ret.SqlCondition = "WHERE X.Objekt=@Objekt AND X.AufgabenID=@Id";
            ret.SqlOrder = "ORDER BY X.Datum DESC";
            ret.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
            ret.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String));
            // This sets again the 1074 that GetTableObjErledigt already assigned.
            ret.TableId = 1074;
            return ret;
        }

        /// <summary>
        /// Every input row, with no condition and no parameters, ordered by Typ and then Wert.
        /// SELECT * is not qualified, but X stays the table alias that ORDER BY refers to. No
        /// TableId is set.
        /// </summary>
        public static TableDescription GetTableEingabe(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("EINGABE")
            {
                SqlSelect = @"SELECT *
                              FROM Eingabe X",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Typ, X.Wert",
                RecordType = typeof(PEingabe),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                SqlGenerator = TableFactory.GetDsTableEingabe()
            };
            return ret;
        }

        /// <summary>
        /// Emission readings for one object, newest first. XID repeats the ID under an alias so it
        /// remains available next to X.*.
        /// </summary>
        public static TableDescription GetTableObjEmission(DbInfo dbInfo)
        {
            // The explicit update lists each EMISSION column with a parameter of the same name, ID
            // included, and finds the row by the same @Id. A column added to EMISSION has to be
            // added here as well, or desktop databases do not write it on update.
            TableDescription ret = new TableDescription("EMISSION")
            {
                SqlSelect = @"SELECT X.ID XID, X.*
                              FROM Emission X",
                SqlUpdate = @"UPDATE EMISSION SET
							ID=@Id, OBJEKT=@Objekt, FEUERSTAETTE=@Feuerstaette, DATUM=@Datum, PRUEFER=@Pruefer, BELASTUNG=@Belastung, ART=@Art, EM_ABGASTEMP=@Em_abgastemp, EM_HEIZRAUMTEMP=@Em_heizraumtemp, EM_CO2=@Em_co2, EM_RUSSZAHL=@Em_russzahl, EM_STAUBGEHALT=@Em_staubgehalt, EM_O2=@Em_o2, OELFREIHEIT=@Oelfreiheit, NOTIZ=@Notiz, EM_H2OTEMP=@Em_h2otemp, EM_DRUCK=@Em_druck, EM_CO=@Em_co, EM_NOX=@Em_nox, EM_COUNVERD=@Em_counverd, EM_NOUNVERD=@Em_nounverd, OK=@Ok, FREI1=@Frei1, FREI2=@Frei2, FREI3=@Frei3, FREI4=@Frei4, FREI5=@Frei5, FREI6=@Frei6, FREI7=@Frei7, FREI8=@Frei8, FREI9=@Frei9, ANLASS=@Anlass, KESSELDICHT=@Kesseldicht, REGELUNG=@Regelung, HEIZFLAECHE=@Heizflaeche, ZUENDVORGANG=@Zuendvorgang, RAUCHGASKLAPPE=@Rauchgasklappe, EXPLKLAPPE=@Explklappe, RUSSBELAG=@Russbelag, STROEMUNG=@Stroemung, SCHIKANE=@Schikane, BELUEFTUNG=@Belueftung, ENTLUEFTUNG=@Entlueftung, ROST=@Rost, BRENNSTOFFOK=@Brennstoffok, LRG=@Lrg, PROGRAMM=@Programm, ZUSATZEINR=@Zusatzeinr, MESSGERAET1=@Messgeraet1, MESSGERAET2=@Messgeraet2, MESSGERAET3=@Messgeraet3, VERLUST=@Verlust, VERLUSTMANUELL=@Verlustmanuell, VERBRAUCH=@Verbrauch, STRAHLUNG_JN=@Strahlung_jn, O2_BEZUG=@O2_bezug, RUSS1=@Russ1, RUSS2=@Russ2, RUSS3=@Russ3, EINHEIT=@Einheit, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, FRIST=@Frist, TL_ABGASTEMP=@Tl_abgastemp, TL_HEIZRAUMTEMP=@Tl_heizraumtemp, TL_CO2=@Tl_co2, TL_O2=@Tl_o2, TL_DRUCK=@Tl_druck, TL_CO=@Tl_co, TL_NOX=@Tl_nox, TL_COUNVERD=@Tl_counverd, TL_NOUNVERD=@Tl_nounverd, TL_VERLUST=@Tl_verlust, TL_H2OTEMP=@Tl_h2otemp, SICHERHEITOK=@Sicherheitok, VERBINDUNGSSTKOK=@Verbindungsstkok, ARCHIVID=@Archivid, PDFID=@Pdfid, B01=@B01, B02=@B02, B03=@B03, B04=@B04, B05=@B05, B06=@B06, B07=@B07, B08=@B08, B09=@B09, B10=@B10, B11=@B11, B12=@B12, B13=@B13, B14=@B14, B15=@B15, Z01=@Z01, Z02=@Z02, Z03=@Z03, Z04=@Z04, Z05=@Z05, Z06=@Z06, Z07=@Z07, Z08=@Z08, Z09=@Z09, Z10=@Z10, Z11=@Z11, Z12=@Z12, Z13=@Z13, Z14=@Z14, Z15=@Z15, FREI10=@Frei10, FREI11=@Frei11, FREI12=@Frei12, FREI13=@Frei13, FREI14=@Frei14, FREI15=@Frei15, HDBDATUM=@Hdbdatum, HDBSTATUS=@Hdbstatus, HDBERRMESS=@Hdberrmess
							WHERE ID=@Id",
                SqlCondition = "WHERE X.Objekt = @Objekt",
                AutoGenerateChangeSql = false,
                SqlOrder = "ORDER BY X.Datum DESC",
                RecordType = typeof(PEmission),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1021,
                SqlGenerator = TableFactory.GetDsTableEmission()
            };
            // Mobile and desktop databases save emissions differently. On mobile the change SQL is
            // generated from the DsTable. Otherwise inserts go through the EMISSION_INS1
            // procedure, and updates use the explicit SqlUpdate above.
            if (dbInfo.Mobile)
            {
                // On the mobile path no SqlInsert is set and the generator gets no TERMINTYP
                // property.
                ret.AutoGenerateChangeSql = true;
            }
            else
            {
                // The procedure takes @TERMINTYP as its first argument, and EMISSION has no such
                // column. The property added on the next line lets the generator bind that value,
                // so the procedure text and the property list must change together.
                ret.SqlInsert = "EXECUTE PROCEDURE EMISSION_INS1(@TERMINTYP, @ID, @OBJEKT, @FEUERSTAETTE, @DATUM, @PRUEFER, @BELASTUNG, @ART, @EM_ABGASTEMP, @EM_HEIZRAUMTEMP, @EM_CO2, @EM_RUSSZAHL, @EM_STAUBGEHALT, @EM_O2, @OELFREIHEIT, @NOTIZ, @EM_H2OTEMP, @EM_DRUCK, @EM_CO, @EM_NOX, @EM_COUNVERD, @EM_NOUNVERD, @OK, @FREI1, @FREI2, @FREI3, @FREI4, @FREI5, @FREI6, @FREI7, @FREI8, @FREI9, @FREI10, @FREI11, @FREI12, @FREI13, @FREI14, @FREI15, @B01, @B02, @B03, @B04, @B05, @B06, @B07, @B08, @B09, @B10, @B11, @B12, @B13, @B14, @B15, @Z01, @Z02, @Z03, @Z04, @Z05, @Z06, @Z07, @Z08, @Z09, @Z10, @Z11, @Z12, @Z13, @Z14, @Z15, @ANLASS, @KESSELDICHT, @REGELUNG, @HEIZFLAECHE, @ZUENDVORGANG, @RAUCHGASKLAPPE, @EXPLKLAPPE, @RUSSBELAG, @STROEMUNG, @SCHIKANE, @BELUEFTUNG, @ENTLUEFTUNG, @ROST, @BRENNSTOFFOK, @LRG, @PROGRAMM, @ZUSATZEINR, @MESSGERAET1, @MESSGERAET2, @MESSGERAET3, @VERLUST, @VERLUSTMANUELL, @VERBRAUCH, @STRAHLUNG_JN, @O2_BEZUG, @RUSS1, @RUSS2, @RUSS3, @EINHEIT, @LASTCHANGEID, @STRINGFELD, @FRIST, @TL_ABGASTEMP, @TL_HEIZRAUMTEMP, @TL_CO2, @TL_O2, @TL_DRUCK, @TL_CO, @TL_NOX, @TL_COUNVERD, @TL_NOUNVERD, @TL_VERLUST, @TL_H2OTEMP, @SICHERHEITOK, @VERBINDUNGSSTKOK, @ARCHIVID, @PDFID)";
                ((DsTable)ret.SqlGenerator).Properties.Add(new RecordProperty("TERMINTYP", "integer", 4, "W$REFID", false, true, false, null));
            }
            // This is added after the branch, so both the mobile and the desktop variant bind
            // @Objekt as a string of length 10.
            ret.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, 10));
            return ret;
        }

        /// <summary>
        /// Completed appointments of one object, newest first, with their task-type columns read
        /// through TKID.
        /// </summary>
        public static TableDescription GetTableObjErledigt(DbInfo dbInfo)
        {
            // Mobile databases read the TerminErledigt table, and all others read the
            // VW_TerminSignature view. Both selects name the same TK columns after X.*.
            // RefreshCondition narrows a re-read to one row by @Id and @Objekt, while SqlCondition
            // loads the whole object.
            TableDescription ret = new TableDescription("TERMINERLEDIGT")
            {
                SqlSelect = dbInfo.Mobile ?
                @"SELECT
                                X.ID, X.*,
                                TK.ID TKID, TK.Kategorie,  TK.Tarif, TK.MusterrechnungID, TK.SortNr, TK.DefaultPeriode
                              FROM TerminErledigt X
                              LEFT JOIN TerminTypen TK ON X.Termintyp=TK.ID"
                : @"SELECT
                                X.ID, X.*,
                                TK.ID TKID, TK.Kategorie,  TK.Tarif, TK.MusterrechnungID, TK.SortNr, TK.DefaultPeriode
                              FROM VW_TerminSignature X
                              LEFT JOIN TerminTypen TK ON X.Termintyp=TK.ID",
                SqlCondition = "WHERE X.Objekt = @Objekt",
                RefreshCondition = "WHERE X.ID=@Id AND X.Objekt=@Objekt",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Datum DESC",
                RecordType = typeof(PTerminErledigt),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                SqlGenerator = TableFactoryLegacy.ConvertDsTable(dbInfo, TableFactory.GetDsTableTerminerledigt()),
                TableId = 1074,
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String, 10)
                }
            };
            // The task-type sub-table is read only here, because AutoGenerateChangeSql is false.
            ret.AddSubTable(new TableDescription("TERMINTYP") { AutoGenerateChangeSql = false, RecordType = typeof(ETermintypen), FirstFieldName = "TKID", SqlGenerator = TableFactory.GetDsTableTermintypen() });
            // Changes in the task-type sub-record are not posted together with the completed
            // appointment.
            ret.AutoPostSubRecords = false;
            return ret;
        }

        /// <summary>
        /// Fireplaces of one object for the object form, ordered by Bezeichnung.
        /// </summary>
        public static TableDescription GetTableObjFeuer(DbInfo dbInfo)
        {
            // Reuses the layout of the installation fireplace table and adjusts its name, filter,
            // record type and generator for the per-object form.
            TableDescription ret = TableFactoryAnlage.GetTableFeuerstaette(dbInfo);
            // Name is set explicitly, so the result is called FEUERSTAETTE whatever name
            // TableFactoryAnlage used.
            ret.Name = "FEUERSTAETTE";
            ret.AutoGenerateChangeSql = true;
            ret.SqlCondition = "WHERE X.Objekt = @Objekt";
            ret.SqlOrder = "ORDER BY X.Bezeichnung";
            ret.RecordType = typeof(PFeuerstaette);
            ret.FirstFieldIndex = 0;
            // ConvertDsTable adjusts the generator to the given database before it is used. The
            // same conversion is applied to the objects, parties, chimneys and completed
            // appointments.
            ret.SqlGenerator = TableFactoryLegacy.ConvertDsTable(dbInfo, TableFactory.GetDsTableFeuerstaette());
            ret.DbInfo = dbInfo;
            // The shared fireplace id 1023 is also used by the three fireplace selection lists
            // above.
            ret.TableId = 1023;
            return ret;
        }

        /// <summary>
        /// Companies ordered by Bezeichnung, with the contact person linked through X.Person. No
        /// TableId is set on the description or on its sub-tables.
        /// </summary>
        public static TableDescription GetTableFirma(DbInfo dbInfo)
        {
            // Company entries are read into the same address-book record type as staff and the
            // address book itself. The person, address and place columns therefore use the same
            // BEW names.
            TableDescription ret = new TableDescription("FIRMA")
            {
                SqlSelect = @"SELECT X.*,
                            P.ID BewID, P.Vorname BewVorname, P.Titel BewTitel, P.Name1 BewName1, P.Name2 BewName2, P.Adresse BewAdresse, P.tel1 BewTel1, P.Tel2 BewTel2, P.Tel3 BewTel3, P.Email BewEmail, P.Hnr BewHnr, P.HnrTxt BewHnrTxt,
                            A.ID BewAdrID, A.Strasse BewAdrStrasse,
                            OO.PLZ BewPlz, OO.Ort BewOrt
                            FROM Firma X
                            LEFT JOIN Person P ON X.Person=P.ID
                            LEFT JOIN Adresse A ON P.Adresse=A.ID
                            LEFT JOIN ORT OO ON A.Ort=OO.ID",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                RecordType = typeof(PAdressbuch),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                SqlGenerator = TableFactory.GetDsTableFirma()
            };
            // Person, address and place sub-tables follow the same layout as in
            // GetTableAdressbuch, here without TableId values.
            ret.AddSubTable(new
                    TableDescription("SPERSON") { AutoGenerateChangeSql = true, RecordType = typeof(EPerson), FirstFieldName = "BEWID", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTablePerson() });
            ret.AddSubTable(new
                TableDescription("SADRESSE") { AutoGenerateChangeSql = true, RecordType = typeof(EAdresse), FirstFieldName = "BEWADRID", FieldPrefix = "BEWADR", SqlGenerator = TableFactory.GetDsTableAdresse() });
            ret.AddSubTable(new
                TableDescription("SORT") { AutoGenerateChangeSql = true, RecordType = typeof(EOrt), FirstFieldName = "BEWPLZ", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTableOrt() });
            // Changed person, address and place sub-records are saved together with the company.
            ret.AutoPostSubRecords = true;
            return ret;
        }

        public static TableDescription GetTableObjGebaeude(DbInfo dbInfo)
        {
            // The base description comes from TableFactory.GetTableGebaeude. Every field set below
            // overrides it, and any field that is not set below, such as the parameter list, stays
            // as the base built it.
            TableDescription ret = TableFactory.GetTableGebaeude(dbInfo);
            // XID repeats the ID under an alias so it remains available next to X.*.
            ret.SqlSelect = @"SELECT X.ID XID, X.*
                              FROM Gebaeude X";
            ret.SqlCondition = "WHERE X.OBJEKTNR = @Objektnr";
            ret.AutoGenerateChangeSql = true;
            ret.SqlOrder = "ORDER BY X.Bezeichnung";
            ret.RecordType = typeof(PGebaeude);
            ret.FirstFieldIndex = 0;
            ret.DbInfo = dbInfo;
            ret.SqlGenerator = TableFactory.GetDsTableGebaeude();
            // Buildings, floors and chimney groups use the ids 1113, 1114 and 1115.
            ret.TableId = 1113;
            return ret;
        }

        /// <summary>
        /// Floors of one object, found through their building and ordered by Lfdnr.
        /// </summary>
        public static TableDescription GetTableObjStockwerk(DbInfo dbInfo)
        {
            // The base comes from TableFactory.GetTableStockwerk, and the fields below override
            // it.
            TableDescription ret = TableFactory.GetTableStockwerk(dbInfo);
            // Floors are tied to the object only through their building. That is why the join on
            // GEBAEUDEID is needed for the OBJEKTNR filter.
            ret.SqlSelect = @"SELECT X.ID XID, X.*
                              FROM Stockwerk X JOIN Gebaeude G ON G.ID = X.GEBAEUDEID ";
            // The filter is on the building's OBJEKTNR. A floor whose GEBAEUDEID has no building
            // row is dropped by the inner JOIN.
            ret.SqlCondition = "WHERE G.OBJEKTNR = @Objektnr";
            ret.AutoGenerateChangeSql = true;
            ret.SqlOrder = "ORDER BY X.Lfdnr";
            ret.RecordType = typeof(PStockwerk);
            ret.FirstFieldIndex = 0;
            ret.DbInfo = dbInfo;
            ret.SqlGenerator = TableFactory.GetDsTableStockwerk();
            ret.TableId = 1114;
            return ret;
        }
        /// <summary>
        /// Chimney groups of one object, found through their building and ordered by Bezeichnung.
        /// </summary>
        public static TableDescription GetTableObjRauchfanggruppe(DbInfo dbInfo)
        {
            TableDescription ret = TableFactory.GetTableRauchfanggruppe(dbInfo);
            // Chimney groups are filtered by object through their building, in the same way as
            // floors.
            ret.SqlSelect = @"SELECT X.ID XID, X.*
                              FROM Rauchfanggruppe X JOIN Gebaeude G ON G.ID = X.GEBAEUDEID ";
            // As with floors, a chimney group without a matching building row is dropped by the
            // inner JOIN.
            ret.SqlCondition = "WHERE G.OBJEKTNR = @Objektnr";
            ret.AutoGenerateChangeSql = true;
            ret.SqlOrder = "ORDER BY X.Bezeichnung";
            ret.RecordType = typeof(PRauchfanggruppe);
            ret.FirstFieldIndex = 0;
            ret.DbInfo = dbInfo;
            ret.SqlGenerator = TableFactory.GetDsTableRauchfanggruppe();
            ret.TableId = 1115;
            return ret;
        }

        /// <summary>
        /// Customers with their person, address and place columns, ordered by Nummer. ID is also
        /// read as OID.
        /// </summary>
        public static TableDescription GetTableKunde(DbInfo dbInfo)
        {
            // The inner JOINs return only customers whose person has an address and whose address
            // has a place row. AutoPostSubRecords is false, so the three sub-records are not saved
            // together with the customer.
            TableDescription ret = new TableDescription("KUNDE")
            {
                SqlSelect = @"SELECT X.ID OID, X.*,
                            P.ID BewID, P.Anrede BewAnrede, P.Titel BewTitel, P.Vorname BewVorname, P.Name1 BewName1, P.Name2 BewName2, P.Name3 BewName3, 
                            P.Adresse BewAdresse, P.Hnr BewHnr, P.HnrTxt BewHnrTxt,
                            P.Tel1 BewTel1, P.Tel2 BewTel2, P.Tel3 BewTel3, P.Fax BewFax, P.SMSIndex BewSMSIndex,
                            P.Email BewEmail, P.Email2 BewEmail2, P.EmailPermission BewEmailPermission,
                            A.ID BewAdrID, A.Strasse BewAdrStrasse, A.Ort BewAdrOrt,
                            OO.PLZ BewPlz, OO.Ort BewOrt, OO.Staat BewStaat
                            FROM Kunde X
                            JOIN Person P ON X.Person=P.ID
                            JOIN Adresse A ON P.Adresse=A.ID
                            JOIN ORT OO ON A.Ort=OO.ID",
                AutoGenerateChangeSql = true,
                AutoPostSubRecords = false,
                SqlOrder = "ORDER BY X.Nummer",
                RecordType = typeof(PKunde),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1034,
                SqlGenerator = TableFactory.GetDsTableKunde(),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String, 10)
                }
            };
            // Same sub-table layout and table ids as in GetTableAdressbuch.
            ret.AddSubTable(new
                TableDescription("SPERSON") { AutoGenerateChangeSql = true, RecordType = typeof(EPerson), FirstFieldName = "BEWID", FieldPrefix = "BEW", TableId = 1057, SqlGenerator = TableFactory.GetDsTablePerson() });
            ret.AddSubTable(new
                TableDescription("SADRESSE") { AutoGenerateChangeSql = true, RecordType = typeof(EAdresse), FirstFieldName = "BEWADRID", FieldPrefix = "BEWADR", TableId = 1002, SqlGenerator = TableFactory.GetDsTableAdresse() });
            ret.AddSubTable(new
                TableDescription("SORT") { AutoGenerateChangeSql = true, RecordType = typeof(EOrt), FirstFieldName = "BEWPLZ", FieldPrefix = "BEW", TableId = 1054, SqlGenerator = TableFactory.GetDsTableOrt() });
            return ret;
        }

        /// <summary>
        /// Services of one object, each with its tariff columns and its fuel and difficulty rows.
        /// </summary>
        public static TableDescription GetTableObjLeistung(DbInfo dbInfo)
        {
            // Fuel and difficulty are matched by Kennung, not by id. They are LEFT JOINed, so
            // services without them remain in the result with NULL BID and EID columns. Tarif is
            // an inner JOIN on TarifNr, so a service whose tariff number has no Tarif row is not
            // returned. No SqlOrder is set here.
            TableDescription ret = new TableDescription("LEISTUNG")
            {
                SqlSelect = @"SELECT X.*,
                                     T.ID TID,
                                     T.KEHRBUCHDRUCK, T.KEHRLISTENDRUCK, T.VONRECHTS, T.SCHMUTZARBEIT, T.HAUPTZEIT, T.NEBENZEIT, T.SONDERZEIT,
                                     T.NAME, T.NAMEKEHRBUCH, T.NAMERECH, T.KATEGORIE, X.SORTFANG, X.SORTFEUER, T.GRUPPENTEXT, T.FILTERNR,
                                     B.ID BID,  B.*, 
                                     E.ID EID, E.*
                                     FROM VW_Leistung X
                                     LEFT JOIN Brennstoff B ON X.Brennstoff=B.Kennung
                                     LEFT JOIN Erschwernis E ON X.Erschwernis=E.Kennung
                                     JOIN Tarif T ON X.Tarif=T.TarifNr",
                SqlCondition = "WHERE X.Objekt = @Objekt",
                AutoGenerateChangeSql = true,
                RecordType = typeof(PLeistung),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1030,
                SqlGenerator = TableFactory.GetDsTableVwLeistung(),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String, 10)
                }
            };
            // Fuel and difficulty rows are read through the BID and EID aliases, and
            // AutoPostSubRecords then saves them together with the service.
            ret.AddSubTable(new TableDescription("BRENNSTOFF") { AutoGenerateChangeSql = true, RecordType = typeof(EBrennstoff), FirstFieldName = "BID", SqlGenerator = TableFactory.GetDsTableBrennstoff() });
            ret.AddSubTable(new TableDescription("ERSCHWERNIS") { AutoGenerateChangeSql = true, RecordType = typeof(EErschwernis), FirstFieldName = "EID", SqlGenerator = TableFactory.GetDsTableErschwernis() });
            ret.AutoPostSubRecords = true;
            return ret;
        }

        /// <summary>
        /// Open defects of one object, ordered by LfdNr, each with its catalogue entry.
        /// </summary>
        public static TableDescription GetTableObjMangel(DbInfo dbInfo)
        {
            // Status below 10 or NULL passes: 9 and NULL are listed, while 10 and 12 are not. The
            // parentheses keep the OR inside the object filter. Without them, a defect with NULL
            // status from any object would match.
            TableDescription ret = new TableDescription("MANGEL")
            {
                SqlSelect = @"SELECT X.ID, X.*,
                                     MI.ID IID, MI.*
                              FROM Mangel X
                              LEFT JOIN MangelInhalt MI ON X.MangelID=MI.ID",
                AutoGenerateChangeSql = true,
                SqlCondition = "WHERE (X.Objekt = @Objekt) AND (X.Status < 10 OR X.Status is Null)",
                SqlOrder = "ORDER BY X.LfdNr",
                RecordType = typeof(PMangel),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1041,
                SqlGenerator = TableFactory.GetDsTableMangel(),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String, 10)
                }
            };
            // The defect's catalogue entry is read through the IID alias. With the LEFT JOIN,
            // defects without one keep NULL IID fields.
            ret.AddSubTable(new
                TableDescription("INHALT") { AutoGenerateChangeSql = true, RecordType = typeof(EMangelinhalt), FirstFieldName = "IID", SqlGenerator = TableFactory.GetDsTableMangelinhalt() });
            return ret;
        }

        /// <summary>
        /// Defect catalogue entries that can be chosen, ordered by Nummer, with no condition and no
        /// parameters.
        /// </summary>
        public static TableDescription GetTableObjMangelinhalt(DbInfo dbInfo)
        {
            // An entry counts only if its catalogue has Aktiv='J' and InVerwendung='J'. From
            // DbVersion 30200 on, the entry itself must also have Aktiv='J'. With 30199 an
            // inactive entry of an active catalogue is listed, and with 30200 it is not.
            TableDescription ret = new TableDescription("MANGELINHALT")
            {
                SqlSelect = dbInfo.DbVersion < 30200 ?
                @"Select X.* FROM MangelInhalt X
                      JOIN Mangelkatalog K ON X.KatalogID=K.ID AND K.Aktiv='J' AND K.InVerwendung='J'"

                : @"Select X.* FROM MangelInhalt X
                      JOIN Mangelkatalog K ON X.KatalogID=K.ID AND K.Aktiv='J' AND K.InVerwendung='J' AND X.Aktiv='J'",
                SqlOrder = "ORDER BY X.Nummer",
                AutoGenerateChangeSql = true,
                RecordType = typeof(PMangelinhalt),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                SqlGenerator = TableFactory.GetDsTableMangelinhalt()
            };
            return ret;
        }

        /// <summary>
        /// Measuring devices with Aktiv='J' only, with no order and no parameters.
        /// </summary>
        public static TableDescription GetTableObjMessgeraet(DbInfo dbInfo)
        {
            TableDescription ret = new TableDescription("MESSGERAET")
            {
                SqlSelect = @"SELECT X.* FROM Messgeraet X",
                SqlCondition = "WHERE X.Aktiv='J'",
                AutoGenerateChangeSql = true,
                RecordType = typeof(PMessgeraet),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                SqlGenerator = TableFactory.GetDsTableMessgeraet()
            };
            return ret;
        }

        /// <summary>
        /// Staff members ordered by Bezeichnung, read into the same PAdressbuch record type and BEW
        /// column layout as the address book.
        /// </summary>
        public static TableDescription GetTableMitarbeiter(DbInfo dbInfo)
        {
            // LEFT JOINs keep staff members without a person, address or place, and their BEW
            // columns are then NULL.
            TableDescription ret = new TableDescription("MITARBEITER")
            {
                SqlSelect = @"SELECT X.*,
                            P.ID BewID, P.Anrede BewAnrede, P.Titel BewTitel, P.Vorname BewVorname, P.Name1 BewName1, P.Name2 BewName2, P.Name3 BewName3, 
                            P.Adresse BewAdresse, P.Hnr BewHnr, P.HnrTxt BewHnrTxt,
                            P.Tel1 BewTel1, P.Tel2 BewTel2, P.Tel3 BewTel3, P.Fax BewFax, P.SMSIndex BewSMSIndex,
                            P.Email BewEmail, P.Email2 BewEmail2, P.EmailPermission BewEmailPermission,
                            A.ID BewAdrID, A.Strasse BewAdrStrasse, A.Ort BewAdrOrt,
                            OO.PLZ BewPlz, OO.Ort BewOrt, OO.Staat BewStaat
                            FROM Mitarbeiter X
                            LEFT JOIN Person P ON X.Person=P.ID
                            LEFT JOIN Adresse A ON P.Adresse=A.ID
                            LEFT JOIN ORT OO ON A.Ort=OO.ID",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Bezeichnung",
                RecordType = typeof(PAdressbuch),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                SqlGenerator = TableFactory.GetDsTableMitarbeiter()
            };
            ret.AddSubTable(new
                    TableDescription("SPERSON") { AutoGenerateChangeSql = true, RecordType = typeof(EPerson), FirstFieldName = "BEWID", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTablePerson() });
            ret.AddSubTable(new
                TableDescription("SADRESSE") { AutoGenerateChangeSql = true, RecordType = typeof(EAdresse), FirstFieldName = "BEWADRID", FieldPrefix = "BEWADR", SqlGenerator = TableFactory.GetDsTableAdresse() });
            ret.AddSubTable(new
                TableDescription("SORT") { AutoGenerateChangeSql = true, RecordType = typeof(EOrt), FirstFieldName = "BEWPLZ", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTableOrt() });
            // Person, address and place changes are saved together with the staff record, as for
            // companies.
            ret.AutoPostSubRecords = true;
            return ret;
        }

        /// <summary>
        /// Objects with their resident's person, address and place columns, ordered by Nummer.
        /// </summary>
        public static TableDescription GetTableObj(DbInfo dbInfo)
        {
            // ID is read again as OID and Nummer as Objekt before X.*. The inner JOINs return only
            // objects whose Bewohner has a person, an address and a place row. AutoPostSubRecords
            // is false, so sub-record changes are not saved together with the object.
            TableDescription ret = new TableDescription("OBJEKT")
            {
                SqlSelect = @"SELECT X.ID OID, X.Nummer Objekt, X.*, 
                            P.ID BewID, P.Anrede BewAnrede, P.Titel BewTitel, P.Vorname BewVorname, P.Name1 BewName1, P.Name2 BewName2, P.Name3 BewName3, 
                            P.Adresse BewAdresse, P.Hnr BewHnr, P.HnrTxt BewHnrTxt,
                            P.Tel1 BewTel1, P.Tel2 BewTel2, P.Tel3 BewTel3, P.Fax BewFax, P.SMSIndex BewSMSIndex,
                            P.Email BewEmail, P.Email2 BewEmail2, P.EmailPermission BewEmailPermission,
                            A.ID BewAdrID, A.Strasse BewAdrStrasse, A.Ort BewAdrOrt,
                            OO.PLZ BewPlz, OO.Ort BewOrt, OO.Staat BewStaat
                            FROM Objekt X
                            JOIN Person P ON X.Bewohner=P.ID
                            JOIN Adresse A ON P.Adresse=A.ID
                            JOIN ORT OO ON A.Ort=OO.ID",
                AutoGenerateChangeSql = true,
                AutoPostSubRecords = false,
                SqlOrder = "ORDER BY X.Nummer",
                RecordType = typeof(PObjekt),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1048,
                SqlGenerator = TableFactoryLegacy.ConvertDsTable(dbInfo, TableFactory.GetDsTableObjekt())
            };
            ret.AddSubTable(new TableDescription("SPERSON") { AutoGenerateChangeSql = true, RecordType = typeof(EPerson), FirstFieldName = "BEWID", FieldPrefix = "BEW", TableId = 1057, SqlGenerator = TableFactory.GetDsTablePerson() });
            ret.AddSubTable(new TableDescription("SADRESSE") { AutoGenerateChangeSql = true, RecordType = typeof(EAdresse), FirstFieldName = "BEWADRID", FieldPrefix = "BEWADR", TableId = 1002, SqlGenerator = TableFactory.GetDsTableAdresse() });
            // The place sub-table is located by BEWPLZ.
            ret.AddSubTable(new TableDescription("SORT") { AutoGenerateChangeSql = true, RecordType = typeof(EOrt), FirstFieldName = "BEWPLZ", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTableOrt(), TableId = 1054 });
            return ret;
        }

        /// <summary>
        /// Parties of one object with their person, address and place columns, ordered by LfdNr.
        /// </summary>
        public static TableDescription GetTableObjPartei(DbInfo dbInfo)
        {
            // LEFT JOINs keep parties without a person, and their BEW columns are then NULL. ID is
            // read again as XID. The generator is converted with ConvertDsTable for the given
            // database.
            TableDescription ret = new TableDescription("PARTEI")
            {
                SqlSelect = @"SELECT X.ID XID, X.*,
                            P.ID BewID, P.Anrede BewAnrede, P.Titel BewTitel, P.Vorname BewVorname, P.Name1 BewName1, P.Name2 BewName2, P.Name3 BewName3, 
                            P.Adresse BewAdresse, P.Hnr BewHnr, P.HnrTxt BewHnrTxt,
                            P.Tel1 BewTel1, P.Tel2 BewTel2, P.Tel3 BewTel3, P.Fax BewFax, P.SMSIndex BewSMSIndex,
                            P.Email BewEmail, P.Email2 BewEmail2, P.EmailPermission BewEmailPermission,
                            A.ID BewAdrID, A.Strasse BewAdrStrasse, A.Ort BewAdrOrt,
                            OO.PLZ BewPlz, OO.Ort BewOrt, OO.Staat BewStaat
                            FROM Partei X
                            LEFT JOIN Person P ON X.Person=P.ID
                            LEFT JOIN Adresse A ON P.Adresse=A.ID
                            LEFT JOIN ORT OO ON A.Ort=OO.ID",
                SqlCondition = "WHERE X.Objekt = @Objekt",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.LfdNr",
                RecordType = typeof(PObjekt),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1056,
                SqlGenerator = TableFactoryLegacy.ConvertDsTable(dbInfo, TableFactory.GetDsTablePartei()),
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String, 10)
                }
            };
            ret.AddSubTable(new
                    TableDescription("SPERSON") { AutoGenerateChangeSql = true, RecordType = typeof(EPerson), FirstFieldName = "BEWID", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTablePerson(), TableId = 1057 });
            ret.AddSubTable(new
                TableDescription("SADRESSE") { AutoGenerateChangeSql = true, RecordType = typeof(EAdresse), FirstFieldName = "BEWADRID", FieldPrefix = "BEWADR", SqlGenerator = TableFactory.GetDsTableAdresse(), TableId = 1002 });
            ret.AddSubTable(new
                TableDescription("SORT") { AutoGenerateChangeSql = true, RecordType = typeof(EOrt), FirstFieldName = "BEWPLZ", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTableOrt(), TableId = 1054 });
            // Person, address and place changes are not posted together with the party.
            ret.AutoPostSubRecords = false;
            return ret;
        }

        /// <summary>
        /// Person columns keep their own names here. Only the address and place columns carry the
        /// BEWADR and BEW aliases.
        /// </summary>
        public static TableDescription GetTablePerson(DbInfo dbInfo)
        {
            // Loads exactly one person by @Id. Address and place are attached through LEFT JOINs
            // so that a person without an address is still returned.
            TableDescription ret = new TableDescription("PERSON")
            {
                SqlSelect = @"SELECT 
                            P.ID, P.Anrede, P.Titel, P.Vorname, P.Name1, P.Name2, P.Name3 , 
                            P.Adresse, P.Hnr, P.HnrTxt ,
                            P.Tel1, P.Tel2, P.Tel3, P.Fax, P.SMSIndex,
                            P.Email, P.Email2, P.EmailPermission,
                            A.ID BewAdrID, A.Strasse BewAdrStrasse, A.Ort BewAdrOrt,
                            OO.PLZ BewPlz, OO.Ort BewOrt, OO.Staat BewStaat
                            FROM Person P 
                            LEFT JOIN Adresse A ON P.Adresse=A.ID
                            LEFT JOIN ORT OO ON A.Ort=OO.ID",
                SqlCondition = "WHERE P.ID = @Id",
                AutoGenerateChangeSql = true,
                RecordType = typeof(PPerson),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                TableId = 1057,
                SqlGenerator = TableFactory.GetDsTablePerson(),
                Parameters =
                {
                    new SqlParameterData("@Id", System.Data.DbType.Int32)
                }
            };
            // The person itself has no sub-table here. Only address and place are split off, and
            // they are saved together with the person.
            ret.AddSubTable(new TableDescription("SADRESSE") { AutoGenerateChangeSql = true, RecordType = typeof(EAdresse), FirstFieldName = "BEWADRID", FieldPrefix = "BEWADR", SqlGenerator = TableFactory.GetDsTableAdresse(), TableId = 1002 });
            ret.AddSubTable(new TableDescription("SORT") { AutoGenerateChangeSql = true, RecordType = typeof(EOrt), FirstFieldName = "BEWPLZ", FieldPrefix = "BEW", SqlGenerator = TableFactory.GetDsTableOrt(), TableId = 1054 });
            ret.AutoPostSubRecords = true;
            return ret;
        }

        /// <summary>
        /// Chimneys of one object for the object form, ordered by Bezeichnung.
        /// </summary>
        public static TableDescription GetTableObjFang(DbInfo dbInfo)
        {
            // Starts from the general chimney table and replaces its query, generator and table id
            // for the per-object form.
            TableDescription ret = TableFactory.GetTableRauchfang(dbInfo);
            // XID repeats the ID under an alias so it stays available next to X.*.
            ret.SqlSelect = @"SELECT X.ID XID, X.*
                              FROM Rauchfang X";
            ret.SqlCondition = "WHERE X.Objekt = @Objekt";
            ret.AutoGenerateChangeSql = true;
            ret.SqlOrder = "ORDER BY X.Bezeichnung";
            ret.RecordType = typeof(PRauchfang);
            ret.FirstFieldIndex = 0;
            ret.DbInfo = dbInfo;
            // The chimney generator is converted for the given database in the same way as the
            // fireplace generator in GetTableObjFeuer.
            ret.SqlGenerator = TableFactoryLegacy.ConvertDsTable(dbInfo, TableFactory.GetDsTableRauchfang());
            // Changed sub-records are saved together with the chimney.
            ret.AutoPostSubRecords = true;
            ret.TableId = 1062;
            return ret;
        }

        /// <summary>
        /// Appointments of one object, newest first, with their task-type columns read through
        /// TKID.
        /// </summary>
        public static TableDescription GetTableObjTermin(DbInfo dbInfo)
        {
            // The LEFT JOIN keeps appointments with no matching task type, and their TK fields are
            // then NULL. Unlike GetTableObjAufgaben, this select does not read Farbe.
            TableDescription ret = new TableDescription("TERMIN")
            {
                SqlSelect = @"SELECT
                                X.ID, X.*,
                                TK.ID TKID, TK.Kategorie, TK.Tarif, TK.MusterrechnungID, TK.SortNr, TK.DefaultPeriode
                              FROM Termin X
                              LEFT JOIN TerminTypen TK ON X.Termintyp=TK.ID",
                SqlCondition = "WHERE X.Objekt = @Objekt",
                AutoGenerateChangeSql = true,
                SqlOrder = "ORDER BY X.Datum DESC",
                RecordType = typeof(PTermin),
                FirstFieldIndex = 0,
                DbInfo = dbInfo,
                SqlGenerator = TableFactory.GetDsTableTermin(),
                TableId = 1073,
                Parameters =
                {
                    new SqlParameterData("@Objekt", System.Data.DbType.String, 10)
                }
            };
            // The task-type sub-table is for reading only. Neither change SQL nor automatic
            // posting is used for it.
            ret.AddSubTable(new TableDescription("TERMINTYP") { AutoGenerateChangeSql = false, RecordType = typeof(ETermintypen), FirstFieldName = "TKID", SqlGenerator = TableFactory.GetDsTableTermintypen() });
            // Sub-record changes are not posted together with the appointment.
            ret.AutoPostSubRecords = false;
            return ret;
        }
    }
}
