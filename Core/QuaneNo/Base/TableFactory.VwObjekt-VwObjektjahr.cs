/*
 * Supplies database table definitions to the rest of the partial TableFactory class.
 * GetDsTableVwObjekt returns a newly built DsTable named VW_OBJEKT whose columns are spelled out
 * one RecordProperty at a time. The VwObjektjahr methods wrap the result of GetDsTableVwObjektjahr
 * in a TableDescription named VwObjektjahr with AutoGenerateChangeSql switched on. The three
 * VwObjektjahr variants differ in whether and when TablesEnhanced.TableFactoryLegacy.ConvertTable
 * is applied with a DbInfo: before wrapping, not at all, or after wrapping the whole description.
 * Nothing here keeps state between calls.
 */
using MeldaVex.DBConnection;
namespace QuaneNo.Base
{
    public static partial class TableFactory
    {
        #region Porperty
        /// <summary>
        /// Each RecordProperty gets a column name, an SQL type text, a byte size and a tag string
        /// that starts with W$ or is empty. Entries with two more arguments pass false and true
        /// explicitly, and the others use the constructor defaults. Sizes follow the type: smallint
        /// 2, integer 4, timestamp 8, char and varchar their length, numeric 4, decimal 8 or 4.
        /// Firebird text blobs ("blob sub_type 1") use int.MaxValue, 2147483647, with an empty tag.
        /// Tags repeat across columns: NUMMER, OBJEKT and KUNDE all use W$OBJNR, and ID and
        /// BEWOHNER both use W$ID.
        /// </summary>
        public static DsTable GetDsTableVwObjekt() => new DsTable("VW_OBJEKT")
        {
            Properties =
            {
                new RecordProperty( "NUMMER","varchar",10,"W$OBJNR"),
                new RecordProperty( "OBJEKT","varchar",10,"W$OBJNR"),
                new RecordProperty( "ID","integer",4,"W$ID"),
                new RecordProperty( "BEWOHNER","integer",4,"W$ID"),
                new RecordProperty( "KUNDE","varchar",10,"W$OBJNR"),
                new RecordProperty( "PREISKLASSE","smallint",2,"W$SHORTID"),
                new RecordProperty( "BEARBEITUNG","timestamp",8,"W$DATUM_NOW"),
                new RecordProperty( "ALIQUOT","char",1,"W$BOOL_F"),
                new RecordProperty( "FIRMA","smallint",2,"W$SHORTNUM"),
                new RecordProperty( "MODUS","smallint",2,"W$MODUS"),
                new RecordProperty( "KEHRBUCH","varchar",10,"W$KEHRBUCH",false,true),
                new RecordProperty( "WEGZEIT","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "PAUSCHALBETRAG","decimal",8,"W$CURRENCY_N",false,true),
                new RecordProperty( "ABRECHNEN","char",1,"W$BOOL_T"),
                new RecordProperty( "SUCHCODE","varchar",40,"W$TEXT40",false,true),
                new RecordProperty( "FREITEXT","blob sub_type 1",2147483647,"",false,true),
                new RecordProperty( "BAUJAHR","integer",4,"",false,true),
                new RecordProperty( "GEOHOEHE","smallint",2,"W$SHORTNUM_N",false,true),
                new RecordProperty( "OBJEKTTYP","varchar",255,"W$TEXTLARGE",false,true),
                new RecordProperty( "BESITZER","integer",4,"W$REFID",false,true),
                new RecordProperty( "OBJGEB","numeric",4,"W$PROZENT_N",false,true),
                new RecordProperty( "KEHRKARTE","char",1,"W$BOOL_T"),
                new RecordProperty( "TEXT","blob sub_type 1",2147483647,"",false,true),
                new RecordProperty( "AUFNAHME","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "JAHRESABSCHLUSS","char",1,"W$BOOL_F"),
                new RecordProperty( "QUITTIERUNG","char",1,"W$BOOL_F"),
                new RecordProperty( "GEMEINDENR","integer",4,"W$GEMEINDE",false,true),
                new RecordProperty( "DRUCKTERMINE","char",1,"W$BOOL_F"),
                new RecordProperty( "FEUERBESCHAU","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "MESSUNG","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "VEREINBARUNG","blob sub_type 1",2147483647,"",false,true),
                new RecordProperty( "DRUCKKEHRTERMINE","char",1,"W$BOOL_F"),
                new RecordProperty( "HK","smallint",2,"W$SHORTNUM_N",false,true),
                new RecordProperty( "AKTIVIERT","char",1,"W$BOOL_T"),
                new RecordProperty( "JAHR","smallint",2,"W$JAHR"),
                new RecordProperty( "SAMMELNR","varchar",10,"W$SAMMELNR"),
                new RecordProperty( "KEHRKUNDE","char",1,"W$BOOL_T"),
                new RecordProperty( "VONZEIT","smallint",2,"W$SHORTNUM_N",false,true),
                new RecordProperty( "BISZEIT","smallint",2,"W$SHORTNUM_N",false,true),
                new RecordProperty( "OUTLOOKID","varchar",255,"W$OUTLOOKID",false,true),
                new RecordProperty( "OBJEKTART","varchar",40,"W$TEXT40",false,true),
                new RecordProperty( "PERADRESSE","char",1,"W$BOOL_F"),
                new RecordProperty( "INTERNEBEZEICHNUNG","varchar",255,"W$TEXTLARGE",false,true),
                new RecordProperty( "KTMAIL","char",1,"W$BOOL_F"),
                new RecordProperty( "LASTCHANGEID","integer",4,"W$REFID",false,true),
                new RecordProperty( "STRINGFELD","blob sub_type 1",2147483647,"",false,true),
                new RecordProperty( "LETZTEKEHRUNG","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "STATUSID","integer",4,"W$REFID",false,true),
                new RecordProperty( "ROUTE","integer",4,"W$REFID",false,true),
                new RecordProperty( "ROUTE2","integer",4,"W$REFID",false,true),
                new RecordProperty( "ROUTE3","integer",4,"W$REFID",false,true),
                new RecordProperty( "MITARBEITER","char",1,"W$GESELLE_N",false,true),
                new RecordProperty( "MITARBEITER2","char",1,"W$GESELLE_N",false,true),
                new RecordProperty( "MITARBEITER3","char",1,"W$GESELLE_N",false,true),
                new RecordProperty( "KENNFARBE","integer",4,"W$FARBE_N",false,true),
                new RecordProperty( "FBJAHR","smallint",2,"W$JAHR_N",false,true),
                new RecordProperty( "FBART","varchar",1,"",false,true),
                new RecordProperty( "FBINTERVALL","smallint",2,"W$FBINTERVALL"),
                new RecordProperty( "GWZ1","integer",4,"W$GWZ1",false,true),
                new RecordProperty( "GWZ2","integer",4,"W$GWZ2",false,true),
                new RecordProperty( "GWZ3","integer",4,"W$GWZ3",false,true),
                new RecordProperty( "KEHRBUCHTEXT","blob sub_type 1",2147483647,"",false,true),
                new RecordProperty( "ARBEITSSTATUS","varchar",12,"",false,true),
                new RecordProperty( "TERMINSTATUS","varchar",7,"",false,true),
                new RecordProperty( "TERMINFIXIERUNG","smallint",2,"W$SHORTNUM_N",false,true),
                new RecordProperty( "KONTROLLEKEHRUNG","smallint",2,"W$SHORTNUM_N",false,true),
                new RecordProperty( "SELEKTION","varchar",1024,"",false,true),
                new RecordProperty( "LETZTERTERMIN1","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "LETZTERTERMIN2","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "LETZTERTERMIN3","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "LETZTERTERMIN4","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "LETZTERTERMIN5","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "LETZTERTERMIN6","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "LETZTERTERMIN7","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "OJ_ID","integer",4,"W$ID"),
                new RecordProperty( "B01","char",1,"W$CHAR",false,true),
                new RecordProperty( "B02","char",1,"W$CHAR",false,true),
                new RecordProperty( "B03","char",1,"W$CHAR",false,true),
                new RecordProperty( "B04","char",1,"W$CHAR",false,true),
                new RecordProperty( "B05","char",1,"W$CHAR",false,true),
                new RecordProperty( "B06","char",1,"W$CHAR",false,true),
                new RecordProperty( "B07","char",1,"W$CHAR",false,true),
                new RecordProperty( "B08","char",1,"W$CHAR",false,true),
                new RecordProperty( "B09","char",1,"W$CHAR",false,true),
                new RecordProperty( "B10","char",1,"W$CHAR",false,true),
                new RecordProperty( "B11","char",1,"W$CHAR",false,true),
                new RecordProperty( "B12","char",1,"W$CHAR",false,true),
                new RecordProperty( "B13","char",1,"W$CHAR",false,true),
                new RecordProperty( "B14","char",1,"W$CHAR",false,true),
                new RecordProperty( "B15","char",1,"W$CHAR",false,true),
                new RecordProperty( "Z01","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z02","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z03","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z04","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z05","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z06","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z07","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z08","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z09","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z10","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z11","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z12","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z13","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z14","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "Z15","numeric",4,"W$KOMMA",false,true),
                new RecordProperty( "FREI1","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI2","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI3","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI4","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI5","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI6","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI7","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI8","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI9","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI10","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI11","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI12","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI13","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI14","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "FREI15","varchar",255,"W$EINGABE",false,true),
                new RecordProperty( "SUBDIR","varchar",20,"W$SUBDIR",false,true),
                new RecordProperty( "SUBDIRCREATED","char",1,"W$CHAR",false,true),
                new RecordProperty( "KEHRPLANANKUNDE","char",1,"W$BOOL_F"),
                new RecordProperty( "TERMINANMERKUNG","varchar",255,"W$TEXTLARGE",false,true),
                new RecordProperty( "KEHRPLANTEXT","blob sub_type 1",2147483647,"",false,true),
                new RecordProperty( "WUNSCHTAG","smallint",2,"W$SHORTNUM_N",false,true),
                new RecordProperty( "MITARBEITERNOTIZ","blob sub_type 1",2147483647,"",false,true),
                new RecordProperty( "TOUR1","smallint",2,"W$SHORTID_REF",false,true),
                new RecordProperty( "TOUR2","smallint",2,"W$SHORTID_REF",false,true),
                new RecordProperty( "TOUR3","smallint",2,"W$SHORTID_REF",false,true),
                new RecordProperty( "TOUR4","smallint",2,"W$SHORTID_REF",false,true),
                new RecordProperty( "TOUR5","smallint",2,"W$SHORTID_REF",false,true),
                new RecordProperty( "TOUR6","smallint",2,"W$SHORTID_REF",false,true),
                new RecordProperty( "KEHRGANG","varchar",12,"",false,true),
                new RecordProperty( "TOURFOLGE","varchar",10,"W$KEHRBUCH",false,true),
                new RecordProperty( "SORT1","decimal",4,"W$SORT",false,true),
                new RecordProperty( "SORT2","decimal",4,"W$SORT",false,true),
                new RecordProperty( "SORT3","decimal",4,"W$SORT",false,true),
                new RecordProperty( "SORT4","decimal",4,"W$SORT",false,true),
                new RecordProperty( "SORT5","decimal",4,"W$SORT",false,true),
                new RecordProperty( "SORT6","decimal",4,"W$SORT",false,true),
                new RecordProperty( "INSKETCHCHIM","char",1,"W$BOOL_F"),
                new RecordProperty( "BEARBEITUNGDATUM","timestamp",8,"W$DATUM",false,true),
                new RecordProperty( "BEARBEITUNGKZ","char",2,"W$KENNUNG",false,true),
            }
        };
        #endregion

        #region Jahr
        /// <summary>
        /// Versioned variant that converts before wrapping. ConvertTable receives dbVersion and the
        /// raw DsTable, and its result becomes SqlGenerator, so the description carries the column
        /// set as adjusted for that database version. GetTableVwObjektjahrFix is different: it
        /// converts the finished TableDescription instead of the DsTable.
        /// </summary>
        public static TableDescription GetTableVwObjektjahr(DbInfo dbVersion)
        {
            // The object initializer runs after the constructor, so AutoGenerateChangeSql is true
            // on the returned object whatever the constructor set it to. The name literal is
            // repeated in the parameterless overload, and changing one copy without the other
            // makes the two variants describe different table names.
            var table = new TableDescription("VwObjektjahr")
            {
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwObjektjahr()),
                AutoGenerateChangeSql = true
            };
            return table;
        }
        /// <summary>
        /// Unconverted variant. The DsTable from GetDsTableVwObjektjahr is assigned to SqlGenerator
        /// directly, so DsTable must be assignable to that property's type, and no DbInfo takes
        /// part. Apart from the missing conversion it builds the same description as the versioned
        /// overload. Keep the name and the AutoGenerateChangeSql setting the same in both when
        /// either changes.
        /// </summary>
        public static TableDescription GetTableVwObjektjahr()
        {
            // A new TableDescription is created on every call, so setting properties on one
            // returned instance does not change the instance another call gets back.
            var table = new TableDescription("VwObjektjahr")
            {
                SqlGenerator = GetDsTableVwObjektjahr(),
                AutoGenerateChangeSql = true
            };
            return table;
        }
        /// <summary>
        /// Converts after wrapping. The description from the parameterless overload already has its
        /// name, SqlGenerator and AutoGenerateChangeSql = true set, and the whole object goes to
        /// ConvertTable. ConvertTable is used here with a TableDescription and returns a
        /// TableDescription, while in the versioned GetTableVwObjektjahr it takes the DsTable.
        /// dbVersion is read only by that call.
        /// </summary>
        public static TableDescription GetTableVwObjektjahrFix(DbInfo dbVersion)
        {
            // The unconverted description is built and passed straight on without being kept, so
            // the caller receives only what ConvertTable returns for it.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwObjektjahr());
        }
        #endregion
    }
}
