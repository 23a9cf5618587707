/*
 * Describes seven log tables, plus wrappers for the Mangel table, to the data layer in two
 * parallel forms: hand-written SQL statements with typed parameters, and column lists from which
 * SQL can be produced. For each log table, GetDsTable… builds a DsTable of RecordProperty columns,
 * and GetTable…() sets that DsTable as the SqlGenerator of a new TableDescription.
 * GetTable…(DbInfo) first passes the DsTable through TableFactoryLegacy.ConvertTable for the given
 * database version. The GetTable…Fix() builders fill SqlSelect, SqlInsert, SqlUpdate and SqlDelete
 * directly and register one SqlParameterData per column, in insert order. No builder keeps static
 * state, so each call constructs its descriptions anew.
 */
#pragma warning disable CS0108, CS0114, CS1570, CS1574, CS1584, CS1591, CS8019
namespace QuaneNo.Base
{
    using System;
    using System.Data;
    using MeldaVex.DBConnection;
    using QuaneNo.Base.TablesEnhanced;
    
    
    /// <summary>
    /// Factory Class to create the Tables and Records
    /// </summary>
    /// <remarks>
    /// If you have to create new Tables BELOW must be methods!
    /// </remarks>
    public partial class TableFactory
    {
        
        /// <summary>
        /// Create the Table Log_activities for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_activitiesFix()
        {
            // Builds the description entirely by hand and never consults GetDsTableLog_activities,
            // so a column change has to be made in both methods to keep them in step.
            TableDescription tableDesc;
            tableDesc = new TableDescription("Log_activities");
            
            // -- SQL Statements --
            tableDesc.SqlSelect = @"SELECT  * 
							FROM LOG_ACTIVITIES";
            
            // The column list and the VALUES list are positional: the n-th column receives the
            // n-th named parameter. The same 15 names are added to Parameters below, in the same
            // order.
            tableDesc.SqlInsert = @"INSERT INTO LOG_ACTIVITIES (
							ID, CHANGE_TIME, USER_NAME, TRANSID, OBJEKT, OLDOBJEKT, REFERENZ, TABID, ACTIVITY_MODE, LOGID, KEYVALUE, CHANGESID, JAHR, PREPARED, DEVICEIDRANGE)
							VALUES (
							@Id, @Change_time, @User_name, @Transid, @Objekt, @Oldobjekt, @Referenz, @Tabid, @Activity_mode, @Logid, @Keyvalue, @Changesid, @Jahr, @Prepared, @Deviceidrange)";
            
            // Every column, including ID, is rewritten. The WHERE clause reuses @Id, so one
            // parameter set serves both roles, and the row targeted is the one whose ID equals the
            // value being written.
            tableDesc.SqlUpdate = @"UPDATE LOG_ACTIVITIES SET
							ID=@Id, CHANGE_TIME=@Change_time, USER_NAME=@User_name, TRANSID=@Transid, OBJEKT=@Objekt, OLDOBJEKT=@Oldobjekt, REFERENZ=@Referenz, TABID=@Tabid, ACTIVITY_MODE=@Activity_mode, LOGID=@Logid, KEYVALUE=@Keyvalue, CHANGESID=@Changesid, JAHR=@Jahr, PREPARED=@Prepared, DEVICEIDRANGE=@Deviceidrange
							WHERE ID=@Id";
            
            // Deletes by ID alone, so only @Id of the fifteen registered parameters is bound by
            // this statement.
            tableDesc.SqlDelete = "DELETE FROM LOG_ACTIVITIES WHERE ID=@Id";
            // Set alongside the hand-written statements, as in every builder here except the
            // Fix(DbInfo) wrappers, which return the converted description without touching this
            // flag.
            tableDesc.AutoGenerateChangeSql = true;
            
            // -- Parameters --
            tableDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            // DateTime pairs with the timestamp column of length 8 that GetDsTableLog_activities
            // declares for CHANGE_TIME.
            tableDesc.Parameters.Add(new SqlParameterData("@Change_time", DbType.DateTime));
            // String sizes mirror the varchar lengths in GetDsTableLog_activities, for example 30
            // for USER_NAME. Int32 pairs with integer(4) and Int16 with smallint(2).
            tableDesc.Parameters.Add(new SqlParameterData("@User_name", DbType.String, 30));
            tableDesc.Parameters.Add(new SqlParameterData("@Transid", DbType.Int32));
            tableDesc.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 20));
            tableDesc.Parameters.Add(new SqlParameterData("@Oldobjekt", DbType.String, 20));
            // 255 matches REFERENZ varchar(255), the widest text column of this table.
            tableDesc.Parameters.Add(new SqlParameterData("@Referenz", DbType.String, 255));
            // TABID and ACTIVITY_MODE are smallint columns, hence Int16 rather than the Int32 used
            // for the integer ids.
            tableDesc.Parameters.Add(new SqlParameterData("@Tabid", DbType.Int16));
            tableDesc.Parameters.Add(new SqlParameterData("@Activity_mode", DbType.Int16));
            tableDesc.Parameters.Add(new SqlParameterData("@Logid", DbType.Int32));
            // KEYVALUE is varchar(25), so the parameter is sized 25 to match.
            tableDesc.Parameters.Add(new SqlParameterData("@Keyvalue", DbType.String, 25));
            tableDesc.Parameters.Add(new SqlParameterData("@Changesid", DbType.Int32));
            tableDesc.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));
            // @Prepared is a one-character string to match PREPARED char(1).
            tableDesc.Parameters.Add(new SqlParameterData("@Prepared", DbType.String, 1));
            tableDesc.Parameters.Add(new SqlParameterData("@Deviceidrange", DbType.Int16));
            
            // Set last, once all fifteen parameters are in place. Only the hand-written Fix
            // builders set this flag; the generator-based builders leave it untouched.
            tableDesc.ParameterCreated = true;
            return tableDesc;
        }
        
        /// <summary>
        /// create the Dataset Log_activities
        /// </summary>
        public static DsTable GetDsTableLog_activities()
        {
            // Uses the upper-case table name, spelled as in the SQL text, whereas the
            // TableDescription names use mixed case.
            DsTable tableDesc;
            tableDesc = new DsTable("LOG_ACTIVITIES");
            
            #region Record ID
            // The seven-argument form passes true as the first flag only for ID here. ID is also
            // the sole column in the UPDATE and DELETE WHERE clauses of GetTableLog_activitiesFix.
            tableDesc.Properties.Add(new RecordProperty("ID", "integer",4, "W$ID", true, false, false));
            #endregion
            
            #region Record CHANGE_TIME
            // CHANGE_TIME takes the W$DATUM_NOW domain, while the other timestamp columns in this
            // file, LASTSYNC and DATUM, take W$DATUM.
            tableDesc.Properties.Add(new RecordProperty("CHANGE_TIME", "timestamp",8, "W$DATUM_NOW", false, false, false));
            #endregion
            
            #region Record USER_NAME
            // Three-argument form: name, type and length only, with no domain and no flags.
            tableDesc.Properties.Add(new RecordProperty("USER_NAME", "varchar", 30));
            #endregion
            
            #region Record TRANSID
            // TRANSID shares the W$ID domain and the integer(4) type with ID but passes false as
            // the first flag.
            tableDesc.Properties.Add(new RecordProperty("TRANSID", "integer",4, "W$ID", false, false, false));
            #endregion
            
            #region Record OBJEKT
            // Six-argument form. OBJEKT and OLDOBJEKT share the W$TARNR_N domain and length 20,
            // matching @Objekt and @Oldobjekt.
            tableDesc.Properties.Add(new RecordProperty("OBJEKT", "varchar", 20, "W$TARNR_N", false, true));
            #endregion
            
            #region Record OLDOBJEKT
            tableDesc.Properties.Add(new RecordProperty("OLDOBJEKT", "varchar", 20, "W$TARNR_N", false, true));
            #endregion
            
            #region Record REFERENZ
            // REFERENZ pairs varchar(255) with the W$TEXTLARGE domain, the same pairing LOG_FIELDS
            // uses for OLDVALUE.
            tableDesc.Properties.Add(new RecordProperty("REFERENZ", "varchar", 255, "W$TEXTLARGE", false, true));
            #endregion
            
            #region Record TABID
            // smallint(2) matches the Int16 @Tabid. W$SHORTID is also the domain of the TABID key
            // column in LOG_TABLES.
            tableDesc.Properties.Add(new RecordProperty("TABID", "smallint",2, "W$SHORTID", false, false));
            #endregion
            
            #region Record ACTIVITY_MODE
            tableDesc.Properties.Add(new RecordProperty("ACTIVITY_MODE", "smallint",2, "W$MODEFLAG", false, false));
            #endregion
            
            #region Record LOGID
            // LOGID is the only column here with the W$LOGID domain.
            tableDesc.Properties.Add(new RecordProperty("LOGID", "integer",4, "W$LOGID", false, false));
            #endregion
            
            #region Record KEYVALUE
            // KEYVALUE passes an empty domain string, where the other varchar columns of this
            // table name one.
            tableDesc.Properties.Add(new RecordProperty("KEYVALUE", "varchar", 25, "", false, true));
            #endregion
            
            #region Record CHANGESID
            // CHANGESID uses W$REFID, the same domain as CHAINEDID in LOG_TOSYNC.
            tableDesc.Properties.Add(new RecordProperty("CHANGESID", "integer",4, "W$REFID", false, true));
            #endregion
            
            #region Record JAHR
            // JAHR is smallint(2), which is why @Jahr is registered as Int16.
            tableDesc.Properties.Add(new RecordProperty("JAHR", "smallint",2, "W$JAHR_N", false, true));
            #endregion
            
            #region Record PREPARED
            // PREPARED is char(1) with W$BOOLX and is written through the one-character string
            // @Prepared.
            tableDesc.Properties.Add(new RecordProperty("PREPARED", "char",1, "W$BOOLX", false, true));
            #endregion
            
            #region Record DEVICEIDRANGE
            // DEVICEIDRANGE repeats the type, domain and flags of TABID.
            tableDesc.Properties.Add(new RecordProperty("DEVICEIDRANGE", "smallint",2, "W$SHORTID", false, false));
            #endregion
            
            // Properties are added in the same order as the columns of the hand-written INSERT,
            // fifteen in all.
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_blobfields for selected dialect and version
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_blobfields(DbInfo dbVersion)
        {
            // ConvertTable receives the DsTable here, and its result becomes the SqlGenerator.
            // GetTableLog_blobfieldsFix(DbInfo) instead passes a whole TableDescription to
            // ConvertTable and returns that result directly.
            TableDescription result= new TableDescription("Log_blobfields");
            result.SqlGenerator= TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableLog_blobfields());
            result.AutoGenerateChangeSql = true;
            return result;
        }
        
        /// <summary>
        /// Create the Table Log_blobfields
        /// </summary>
        public static TableDescription GetTableLog_blobfields()
        {
            // Version-independent form: the DsTable itself is the generator, with no conversion
            // step.
            TableDescription tableDesc = new TableDescription("Log_blobfields");
            tableDesc.SqlGenerator = TableFactory.GetDsTableLog_blobfields();
            tableDesc.AutoGenerateChangeSql = true;
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_blobfields for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_blobfieldsFix(DbInfo dbVersion)
        {
            // Converts the generator-based description from GetTableLog_blobfields(), not the
            // hand-written one from GetTableLog_blobfieldsFix(), and does not set
            // AutoGenerateChangeSql itself.
            return TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableLog_blobfields());
        }
        
        /// <summary>
        /// Create the Table Log_blobfields for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_blobfieldsFix()
        {
            // Hand-written counterpart of GetDsTableLog_blobfields, with its own copies of the
            // four column names.
            TableDescription tableDesc;
            tableDesc = new TableDescription("Log_blobfields");
            
            // -- SQL Statements --
            tableDesc.SqlSelect = @"SELECT  * 
							FROM LOG_BLOBFIELDS";
            
            // Four columns, bound positionally to the four parameters registered below.
            tableDesc.SqlInsert = @"INSERT INTO LOG_BLOBFIELDS (
							ID, FIELDNAME, OLDVALUE, NEWVALUE)
							VALUES (
							@Id, @Fieldname, @Oldvalue, @Newvalue)";
            
            tableDesc.SqlUpdate = @"UPDATE LOG_BLOBFIELDS SET
							ID=@Id, FIELDNAME=@Fieldname, OLDVALUE=@Oldvalue, NEWVALUE=@Newvalue
							WHERE ";
            
            tableDesc.SqlDelete = "DELETE FROM LOG_BLOBFIELDS WHERE ";
            tableDesc.AutoGenerateChangeSql = true;
            
            // -- Parameters --
            tableDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            // @Fieldname is sized 30, like FIELDNAME varchar(30).
            tableDesc.Parameters.Add(new SqlParameterData("@Fieldname", DbType.String, 30));
            // OLDVALUE and NEWVALUE are blob columns, so their parameters are Binary and carry no
            // size, unlike @Fieldname.
            tableDesc.Parameters.Add(new SqlParameterData("@Oldvalue", DbType.Binary));
            tableDesc.Parameters.Add(new SqlParameterData("@Newvalue", DbType.Binary));
            
            // Set after the fourth parameter, completing the list.
            tableDesc.ParameterCreated = true;
            return tableDesc;
        }
        
        /// <summary>
        /// create the Dataset Log_blobfields
        /// </summary>
        public static DsTable GetDsTableLog_blobfields()
        {
            // Upper-case name, as in the SQL of GetTableLog_blobfieldsFix.
            DsTable tableDesc;
            tableDesc = new DsTable("LOG_BLOBFIELDS");
            
            #region Record ID
            // ID uses the four-argument form, with a domain but no flags, unlike the ID columns of
            // LOG_ACTIVITIES, LOG_CLOUD and LOG_TERMINE.
            tableDesc.Properties.Add(new RecordProperty("ID", "integer",4, "W$ID"));
            #endregion
            
            #region Record FIELDNAME
            // Three-argument form: FIELDNAME carries no domain.
            tableDesc.Properties.Add(new RecordProperty("FIELDNAME", "varchar", 30));
            #endregion
            
            #region Record OLDVALUE
            // 2147483647 is int.MaxValue. It is the length given to every blob column in this
            // file.
            tableDesc.Properties.Add(new RecordProperty("OLDVALUE", "blob",2147483647, "W$BLOB", false, true));
            #endregion
            
            #region Record NEWVALUE
            // Same definition as OLDVALUE, so both sides of a logged change have identical
            // storage.
            tableDesc.Properties.Add(new RecordProperty("NEWVALUE", "blob",2147483647, "W$BLOB", false, true));
            #endregion
            
            // Column order here matches the INSERT column order of the Fix builder.
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_cloud for selected dialect and version
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_cloud(DbInfo dbVersion)
        {
            // Converts the DsTable from GetDsTableLog_cloud for the given version and uses the
            // result as the generator.
            TableDescription result= new TableDescription("Log_cloud");
            result.SqlGenerator= TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableLog_cloud());
            result.AutoGenerateChangeSql = true;
            return result;
        }
        
        /// <summary>
        /// Create the Table Log_cloud
        /// </summary>
        public static TableDescription GetTableLog_cloud()
        {
            // Same as the DbInfo overload but without conversion; the raw DsTable is the
            // generator.
            TableDescription tableDesc = new TableDescription("Log_cloud");
            tableDesc.SqlGenerator = TableFactory.GetDsTableLog_cloud();
            tableDesc.AutoGenerateChangeSql = true;
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_cloud for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_cloudFix(DbInfo dbVersion)
        {
            // Converts the generator-based description from GetTableLog_cloud(), not the
            // hand-written one from GetTableLog_cloudFix().
            return TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableLog_cloud());
        }
        
        /// <summary>
        /// Create the Table Log_cloud for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_cloudFix()
        {
            // Hand-written LOG_CLOUD statements, keyed on ID.
            TableDescription tableDesc;
            tableDesc = new TableDescription("Log_cloud");
            
            // -- SQL Statements --
            tableDesc.SqlSelect = @"SELECT  * 
							FROM LOG_CLOUD";
            
            // Four columns, each paired positionally with its parameter.
            tableDesc.SqlInsert = @"INSERT INTO LOG_CLOUD (
							ID, LASTSYNC, MSG, SUCCESS)
							VALUES (
							@Id, @Lastsync, @Msg, @Success)";
            
            // The WHERE clause reuses @Id, so an update rewrites the row whose ID equals the new
            // value.
            tableDesc.SqlUpdate = @"UPDATE LOG_CLOUD SET
							ID=@Id, LASTSYNC=@Lastsync, MSG=@Msg, SUCCESS=@Success
							WHERE ID=@Id";
            
            // Deletes by ID alone.
            tableDesc.SqlDelete = "DELETE FROM LOG_CLOUD WHERE ID=@Id";
            tableDesc.AutoGenerateChangeSql = true;
            
            // -- Parameters --
            tableDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            // LASTSYNC is a timestamp column, so DateTime is used.
            tableDesc.Parameters.Add(new SqlParameterData("@Lastsync", DbType.DateTime));
            // 1024 matches MSG varchar(1024), the widest text column of this table.
            tableDesc.Parameters.Add(new SqlParameterData("@Msg", DbType.String, 1024));
            // @Success is one character, matching SUCCESS char(1).
            tableDesc.Parameters.Add(new SqlParameterData("@Success", DbType.String, 1));
            
            // Marks the four-parameter list as complete.
            tableDesc.ParameterCreated = true;
            return tableDesc;
        }
        
        /// <summary>
        /// create the Dataset Log_cloud
        /// </summary>
        public static DsTable GetDsTableLog_cloud()
        {
            // Column set for LOG_CLOUD; ID is the only column with a true first flag.
            DsTable tableDesc;
            tableDesc = new DsTable("LOG_CLOUD");
            
            #region Record ID
            // Same ID definition as in LOG_ACTIVITIES and LOG_TERMINE.
            tableDesc.Properties.Add(new RecordProperty("ID", "integer",4, "W$ID", true, false, false));
            #endregion
            
            #region Record LASTSYNC
            // LASTSYNC uses the W$DATUM domain with length 8.
            tableDesc.Properties.Add(new RecordProperty("LASTSYNC", "timestamp",8, "W$DATUM", false, true));
            #endregion
            
            #region Record MSG
            // MSG and SUCCESS pass an empty domain string.
            tableDesc.Properties.Add(new RecordProperty("MSG", "varchar", 1024, "", false, true));
            #endregion
            
            #region Record SUCCESS
            // SUCCESS is char(1) without a domain, unlike PREPARED in LOG_ACTIVITIES, which uses
            // W$BOOLX.
            tableDesc.Properties.Add(new RecordProperty("SUCCESS", "char", 1, "", false, true));
            #endregion
            
            // Four properties, in the same order as the hand-written INSERT.
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_fields for selected dialect and version
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_fields(DbInfo dbVersion)
        {
            // Converts GetDsTableLog_fields for the given version and stores the result as the
            // generator.
            TableDescription result= new TableDescription("Log_fields");
            result.SqlGenerator= TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableLog_fields());
            result.AutoGenerateChangeSql = true;
            return result;
        }
        
        /// <summary>
        /// Create the Table Log_fields
        /// </summary>
        public static TableDescription GetTableLog_fields()
        {
            // Unconverted form; the DsTable from GetDsTableLog_fields is used as is.
            TableDescription tableDesc = new TableDescription("Log_fields");
            tableDesc.SqlGenerator = TableFactory.GetDsTableLog_fields();
            tableDesc.AutoGenerateChangeSql = true;
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_fields for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_fieldsFix(DbInfo dbVersion)
        {
            // Converts the generator-based description from GetTableLog_fields(), not the
            // hand-written one from GetTableLog_fieldsFix().
            return TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableLog_fields());
        }
        
        /// <summary>
        /// Create the Table Log_fields for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_fieldsFix()
        {
            // Hand-written LOG_FIELDS description, with the same column names as LOG_BLOBFIELDS.
            TableDescription tableDesc;
            tableDesc = new TableDescription("Log_fields");
            
            // -- SQL Statements --
            tableDesc.SqlSelect = @"SELECT  * 
							FROM LOG_FIELDS";
            
            // Four columns, matching the four parameters below by position.
            tableDesc.SqlInsert = @"INSERT INTO LOG_FIELDS (
							ID, FIELDNAME, OLDVALUE, NEWVALUE)
							VALUES (
							@Id, @Fieldname, @Oldvalue, @Newvalue)";
            
            tableDesc.SqlUpdate = @"UPDATE LOG_FIELDS SET
							ID=@Id, FIELDNAME=@Fieldname, OLDVALUE=@Oldvalue, NEWVALUE=@Newvalue
							WHERE ";
            
            tableDesc.SqlDelete = "DELETE FROM LOG_FIELDS WHERE ";
            tableDesc.AutoGenerateChangeSql = true;
            
            // -- Parameters --
            tableDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            // @Fieldname is sized 30, like FIELDNAME varchar(30).
            tableDesc.Parameters.Add(new SqlParameterData("@Fieldname", DbType.String, 30));
            // Same shape as LOG_BLOBFIELDS, but OLDVALUE and NEWVALUE are varchar(255), so these
            // parameters are sized strings rather than Binary.
            tableDesc.Parameters.Add(new SqlParameterData("@Oldvalue", DbType.String, 255));
            tableDesc.Parameters.Add(new SqlParameterData("@Newvalue", DbType.String, 255));
            
            // Marks the parameter list as complete.
            tableDesc.ParameterCreated = true;
            return tableDesc;
        }
        
        /// <summary>
        /// create the Dataset Log_fields
        /// </summary>
        public static DsTable GetDsTableLog_fields()
        {
            DsTable tableDesc;
            // Column set for LOG_FIELDS, differing from LOG_BLOBFIELDS only in the value columns.
            tableDesc = new DsTable("LOG_FIELDS");
            
            #region Record ID
            // ID uses the four-argument form with no flags, as in LOG_BLOBFIELDS.
            tableDesc.Properties.Add(new RecordProperty("ID", "integer",4, "W$ID"));
            #endregion
            
            #region Record FIELDNAME
            tableDesc.Properties.Add(new RecordProperty("FIELDNAME", "varchar", 30));
            #endregion
            
            #region Record OLDVALUE
            // OLDVALUE carries the W$TEXTLARGE domain, while NEWVALUE has the same length and no
            // domain.
            tableDesc.Properties.Add(new RecordProperty("OLDVALUE", "varchar",255, "W$TEXTLARGE", false, true));
            #endregion
            
            #region Record NEWVALUE
            tableDesc.Properties.Add(new RecordProperty("NEWVALUE", "varchar", 255, "", false, true));
            #endregion
            
            // Four properties, in INSERT order.
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_tables for selected dialect and version
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_tables(DbInfo dbVersion)
        {
            // Converts GetDsTableLog_tables for the given version and stores the result as the
            // generator.
            TableDescription result= new TableDescription("Log_tables");
            result.SqlGenerator= TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableLog_tables());
            result.AutoGenerateChangeSql = true;
            return result;
        }
        
        /// <summary>
        /// Create the Table Log_tables
        /// </summary>
        public static TableDescription GetTableLog_tables()
        {
            // Unconverted form of the LOG_TABLES description.
            TableDescription tableDesc = new TableDescription("Log_tables");
            tableDesc.SqlGenerator = TableFactory.GetDsTableLog_tables();
            tableDesc.AutoGenerateChangeSql = true;
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_tables for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_tablesFix(DbInfo dbVersion)
        {
            // Converts the generator-based description from GetTableLog_tables(), not the
            // hand-written one from GetTableLog_tablesFix().
            return TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableLog_tables());
        }
        
        /// <summary>
        /// Create the Table Log_tables for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_tablesFix()
        {
            // Hand-written LOG_TABLES description. Its key is TABID, not ID.
            TableDescription tableDesc;
            tableDesc = new TableDescription("Log_tables");
            
            // -- SQL Statements --
            tableDesc.SqlSelect = @"SELECT  * 
							FROM LOG_TABLES";
            
            // Twelve columns and twelve parameters, paired by position.
            tableDesc.SqlInsert = @"INSERT INTO LOG_TABLES (
							TABID, TABNAME, ACTIVITY_TYP, ACTIVITY_CONTENT, SQL_SELECT, SQL_INSERT, SQL_UPDATE, SQL_DELETE, SQL_LOAD, SYNCWRITE, SYNCREAD, TABOPTIONS)
							VALUES (
							@Tabid, @Tabname, @Activity_typ, @Activity_content, @Sql_select, @Sql_insert, @Sql_update, @Sql_delete, @Sql_load, @Syncwrite, @Syncread, @Taboptions)";
            
            // Rewrites all twelve columns and selects the row by @Tabid.
            tableDesc.SqlUpdate = @"UPDATE LOG_TABLES SET
							TABID=@Tabid, TABNAME=@Tabname, ACTIVITY_TYP=@Activity_typ, ACTIVITY_CONTENT=@Activity_content, SQL_SELECT=@Sql_select, SQL_INSERT=@Sql_insert, SQL_UPDATE=@Sql_update, SQL_DELETE=@Sql_delete, SQL_LOAD=@Sql_load, SYNCWRITE=@Syncwrite, SYNCREAD=@Syncread, TABOPTIONS=@Taboptions
							WHERE TABID=@Tabid";
            
            // Deletes by TABID alone.
            tableDesc.SqlDelete = "DELETE FROM LOG_TABLES WHERE TABID=@Tabid";
            tableDesc.AutoGenerateChangeSql = true;
            
            // -- Parameters --
            tableDesc.Parameters.Add(new SqlParameterData("@Tabid", DbType.Int16));
            tableDesc.Parameters.Add(new SqlParameterData("@Tabname", DbType.String, 30));
            // ACTIVITY_TYP and ACTIVITY_CONTENT are char(1), so both parameters are one-character
            // strings.
            tableDesc.Parameters.Add(new SqlParameterData("@Activity_typ", DbType.String, 1));
            tableDesc.Parameters.Add(new SqlParameterData("@Activity_content", DbType.String, 1));
            // The five SQL_* parameters have no size because their columns are text blobs of
            // length 2147483647.
            tableDesc.Parameters.Add(new SqlParameterData("@Sql_select", DbType.String));
            tableDesc.Parameters.Add(new SqlParameterData("@Sql_insert", DbType.String));
            tableDesc.Parameters.Add(new SqlParameterData("@Sql_update", DbType.String));
            tableDesc.Parameters.Add(new SqlParameterData("@Sql_delete", DbType.String));
            tableDesc.Parameters.Add(new SqlParameterData("@Sql_load", DbType.String));
            // SYNCWRITE and SYNCREAD are smallint columns, hence Int16.
            tableDesc.Parameters.Add(new SqlParameterData("@Syncwrite", DbType.Int16));
            tableDesc.Parameters.Add(new SqlParameterData("@Syncread", DbType.Int16));
            // 20 matches TABOPTIONS varchar(20).
            tableDesc.Parameters.Add(new SqlParameterData("@Taboptions", DbType.String, 20));
            
            // Marks the twelve-parameter list as complete.
            tableDesc.ParameterCreated = true;
            return tableDesc;
        }
        
        /// <summary>
        /// create the Dataset Log_tables
        /// </summary>
        public static DsTable GetDsTableLog_tables()
        {
            DsTable tableDesc;
            // Column set for LOG_TABLES, in INSERT order.
            tableDesc = new DsTable("LOG_TABLES");
            
            #region Record TABID
            // TABID is the only column with a true first flag, matching the WHERE clauses of
            // GetTableLog_tablesFix.
            tableDesc.Properties.Add(new RecordProperty("TABID", "smallint",2, "W$SHORTID", true, false, false));
            #endregion
            
            #region Record TABNAME
            tableDesc.Properties.Add(new RecordProperty("TABNAME", "varchar", 30));
            #endregion
            
            #region Record ACTIVITY_TYP
            // Four-argument form: a char(1) column with a domain and no flags.
            tableDesc.Properties.Add(new RecordProperty("ACTIVITY_TYP", "char",1, "W$SYNCTYP"));
            #endregion
            
            #region Record ACTIVITY_CONTENT
            tableDesc.Properties.Add(new RecordProperty("ACTIVITY_CONTENT", "char",1, "W$CONTENTFLAG"));
            #endregion
            
            #region Record SQL_SELECT
            // The type string blob sub_type 1 is passed verbatim. All five SQL_* columns use it
            // with length int.MaxValue.
            tableDesc.Properties.Add(new RecordProperty("SQL_SELECT", "blob sub_type 1",2147483647, "", false, true));
            #endregion
            
            #region Record SQL_INSERT
            tableDesc.Properties.Add(new RecordProperty("SQL_INSERT", "blob sub_type 1",2147483647, "", false, true));
            #endregion
            
            #region Record SQL_UPDATE
            tableDesc.Properties.Add(new RecordProperty("SQL_UPDATE", "blob sub_type 1",2147483647, "", false, true));
            #endregion
            
            #region Record SQL_DELETE
            tableDesc.Properties.Add(new RecordProperty("SQL_DELETE", "blob sub_type 1",2147483647, "", false, true));
            #endregion
            
            #region Record SQL_LOAD
            tableDesc.Properties.Add(new RecordProperty("SQL_LOAD", "blob sub_type 1",2147483647, "", false, true));
            #endregion
            
            #region Record SYNCWRITE
            // SYNCWRITE and SYNCREAD share the W$SHORTNUM_N domain.
            tableDesc.Properties.Add(new RecordProperty("SYNCWRITE", "smallint",2, "W$SHORTNUM_N", false, true));
            #endregion
            
            #region Record SYNCREAD
            tableDesc.Properties.Add(new RecordProperty("SYNCREAD", "smallint",2, "W$SHORTNUM_N", false, true));
            #endregion
            
            #region Record TABOPTIONS
            // TABOPTIONS passes an empty domain string.
            tableDesc.Properties.Add(new RecordProperty("TABOPTIONS", "varchar", 20, "", false, true));
            #endregion
            
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_termine for selected dialect and version
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_termine(DbInfo dbVersion)
        {
            // Converts GetDsTableLog_termine for the given version and stores the result as the
            // generator.
            TableDescription result= new TableDescription("Log_termine");
            result.SqlGenerator= TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableLog_termine());
            result.AutoGenerateChangeSql = true;
            return result;
        }
        
        /// <summary>
        /// Create the Table Log_termine
        /// </summary>
        public static TableDescription GetTableLog_termine()
        {
            // Unconverted form of the LOG_TERMINE description.
            TableDescription tableDesc = new TableDescription("Log_termine");
            tableDesc.SqlGenerator = TableFactory.GetDsTableLog_termine();
            tableDesc.AutoGenerateChangeSql = true;
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_termine for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_termineFix(DbInfo dbVersion)
        {
            // Converts the generator-based description from GetTableLog_termine(), not the
            // hand-written one from GetTableLog_termineFix().
            return TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableLog_termine());
        }
        
        /// <summary>
        /// Create the Table Log_termine for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_termineFix()
        {
            // Hand-written LOG_TERMINE description, keyed on ID.
            TableDescription tableDesc;
            tableDesc = new TableDescription("Log_termine");
            
            // -- SQL Statements --
            tableDesc.SqlSelect = @"SELECT  * 
							FROM LOG_TERMINE";
            
            // Fifteen columns and fifteen parameters, paired by position.
            tableDesc.SqlInsert = @"INSERT INTO LOG_TERMINE (
							ID, TRANSID, KBID, TERMINID, DATUM, MITARBEITER, KEHRSYMBOL, INFOSYMBOL, STATUSID, OPTIONEN, KEHRMONAT, VONMONAT, NACHMONAT, TARIF, ZUSATZSYMBOL)
							VALUES (
							@Id, @Transid, @Kbid, @Terminid, @Datum, @Mitarbeiter, @Kehrsymbol, @Infosymbol, @Statusid, @Optionen, @Kehrmonat, @Vonmonat, @Nachmonat, @Tarif, @Zusatzsymbol)";
            
            // All columns are rewritten, and the row is selected by the same @Id that is written
            // to ID.
            tableDesc.SqlUpdate = @"UPDATE LOG_TERMINE SET
							ID=@Id, TRANSID=@Transid, KBID=@Kbid, TERMINID=@Terminid, DATUM=@Datum, MITARBEITER=@Mitarbeiter, KEHRSYMBOL=@Kehrsymbol, INFOSYMBOL=@Infosymbol, STATUSID=@Statusid, OPTIONEN=@Optionen, KEHRMONAT=@Kehrmonat, VONMONAT=@Vonmonat, NACHMONAT=@Nachmonat, TARIF=@Tarif, ZUSATZSYMBOL=@Zusatzsymbol
							WHERE ID=@Id";
            
            // Deletes by ID alone.
            tableDesc.SqlDelete = "DELETE FROM LOG_TERMINE WHERE ID=@Id";
            tableDesc.AutoGenerateChangeSql = true;
            
            // -- Parameters --
            tableDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            // TRANSID, KBID and TERMINID are integer(4) columns, so Int32.
            tableDesc.Parameters.Add(new SqlParameterData("@Transid", DbType.Int32));
            tableDesc.Parameters.Add(new SqlParameterData("@Kbid", DbType.Int32));
            tableDesc.Parameters.Add(new SqlParameterData("@Terminid", DbType.Int32));
            // DATUM is a timestamp, so DateTime.
            tableDesc.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
            // One-character string for MITARBEITER char(1); KEHRSYMBOL and INFOSYMBOL are
            // varchar(1) but get the same DbType and size.
            tableDesc.Parameters.Add(new SqlParameterData("@Mitarbeiter", DbType.String, 1));
            tableDesc.Parameters.Add(new SqlParameterData("@Kehrsymbol", DbType.String, 1));
            tableDesc.Parameters.Add(new SqlParameterData("@Infosymbol", DbType.String, 1));
            // The five smallint columns from STATUSID to NACHMONAT map to Int16.
            tableDesc.Parameters.Add(new SqlParameterData("@Statusid", DbType.Int16));
            tableDesc.Parameters.Add(new SqlParameterData("@Optionen", DbType.Int16));
            tableDesc.Parameters.Add(new SqlParameterData("@Kehrmonat", DbType.Int16));
            tableDesc.Parameters.Add(new SqlParameterData("@Vonmonat", DbType.Int16));
            tableDesc.Parameters.Add(new SqlParameterData("@Nachmonat", DbType.Int16));
            // 20 matches TARIF varchar(20).
            tableDesc.Parameters.Add(new SqlParameterData("@Tarif", DbType.String, 20));
            tableDesc.Parameters.Add(new SqlParameterData("@Zusatzsymbol", DbType.String, 1));
            
            // Marks the fifteen-parameter list as complete.
            tableDesc.ParameterCreated = true;
            return tableDesc;
        }
        
        /// <summary>
        /// create the Dataset Log_termine
        /// </summary>
        public static DsTable GetDsTableLog_termine()
        {
            DsTable tableDesc;
            // Column set for LOG_TERMINE, in INSERT order.
            tableDesc = new DsTable("LOG_TERMINE");
            
            #region Record ID
            // ID is the only column with a true first flag, matching the WHERE clauses of
            // GetTableLog_termineFix.
            tableDesc.Properties.Add(new RecordProperty("ID", "integer",4, "W$ID", true, false, false));
            #endregion
            
            #region Record TRANSID
            // TRANSID, KBID and TERMINID repeat ID's type and domain but pass false as the first
            // flag.
            tableDesc.Properties.Add(new RecordProperty("TRANSID", "integer",4, "W$ID", false, false, false));
            #endregion
            
            #region Record KBID
            tableDesc.Properties.Add(new RecordProperty("KBID", "integer",4, "W$ID", false, false, false));
            #endregion
            
            #region Record TERMINID
            tableDesc.Properties.Add(new RecordProperty("TERMINID", "integer",4, "W$ID", false, false, false));
            #endregion
            
            #region Record DATUM
            // DATUM uses W$DATUM with length 8, like LASTSYNC in LOG_CLOUD.
            tableDesc.Properties.Add(new RecordProperty("DATUM", "timestamp",8, "W$DATUM", false, true));
            #endregion
            
            #region Record MITARBEITER
            // MITARBEITER is char(1) with the W$GESELLE_N domain.
            tableDesc.Properties.Add(new RecordProperty("MITARBEITER", "char",1, "W$GESELLE_N", false, true));
            #endregion
            
            #region Record KEHRSYMBOL
            // The three symbol columns are varchar(1) with an empty domain.
            tableDesc.Properties.Add(new RecordProperty("KEHRSYMBOL", "varchar", 1, "", false, true));
            #endregion
            
            #region Record INFOSYMBOL
            tableDesc.Properties.Add(new RecordProperty("INFOSYMBOL", "varchar", 1, "", false, true));
            #endregion
            
            #region Record STATUSID
            // STATUSID and OPTIONEN pass false as the last argument, while the W$SHORTNUM_N
            // columns below pass true.
            tableDesc.Properties.Add(new RecordProperty("STATUSID", "smallint",2, "W$SHORTNUM", false, false));
            #endregion
            
            #region Record OPTIONEN
            tableDesc.Properties.Add(new RecordProperty("OPTIONEN", "smallint",2, "W$SHORTNUM", false, false));
            #endregion
            
            #region Record KEHRMONAT
            // KEHRMONAT, VONMONAT and NACHMONAT share one definition.
            tableDesc.Properties.Add(new RecordProperty("KEHRMONAT", "smallint",2, "W$SHORTNUM_N", false, true));
            #endregion
            
            #region Record VONMONAT
            tableDesc.Properties.Add(new RecordProperty("VONMONAT", "smallint",2, "W$SHORTNUM_N", false, true));
            #endregion
            
            #region Record NACHMONAT
            tableDesc.Properties.Add(new RecordProperty("NACHMONAT", "smallint",2, "W$SHORTNUM_N", false, true));
            #endregion
            
            #region Record TARIF
            // TARIF uses the W$TARNR_N domain and length 20, as OBJEKT does in LOG_ACTIVITIES.
            tableDesc.Properties.Add(new RecordProperty("TARIF", "varchar", 20, "W$TARNR_N", false, true));
            #endregion
            
            #region Record ZUSATZSYMBOL
            tableDesc.Properties.Add(new RecordProperty("ZUSATZSYMBOL", "varchar", 1, "", false, true));
            #endregion
            
            // Fifteen properties, in INSERT order.
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_tosync for selected dialect and version
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_tosync(DbInfo dbVersion)
        {
            // Converts GetDsTableLog_tosync for the given version and stores the result as the
            // generator.
            TableDescription result= new TableDescription("Log_tosync");
            result.SqlGenerator= TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableLog_tosync());
            result.AutoGenerateChangeSql = true;
            return result;
        }
        
        /// <summary>
        /// Same pattern as the other parameterless builders: GetDsTableLog_tosync becomes the
        /// generator, with no version conversion.
        /// </summary>
        public static TableDescription GetTableLog_tosync()
        {
            TableDescription tableDesc = new TableDescription("Log_tosync");
            tableDesc.SqlGenerator = TableFactory.GetDsTableLog_tosync();
            tableDesc.AutoGenerateChangeSql = true;
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Log_tosync for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_tosyncFix(DbInfo dbVersion)
        {
            // Converts the generator-based description from GetTableLog_tosync(), not the
            // hand-written one from GetTableLog_tosyncFix().
            return TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableLog_tosync());
        }
        
        /// <summary>
        /// Create the Table Log_tosync for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableLog_tosyncFix()
        {
            // Hand-written LOG_TOSYNC description with a two-column key.
            TableDescription tableDesc;
            tableDesc = new TableDescription("Log_tosync");
            
            // -- SQL Statements --
            tableDesc.SqlSelect = @"SELECT  * 
							FROM LOG_TOSYNC";
            
            // Four columns, matched to the parameters below by position.
            tableDesc.SqlInsert = @"INSERT INTO LOG_TOSYNC (
							ID, IDRANGE, STATUS, CHAINEDID)
							VALUES (
							@Id, @Idrange, @Status, @Chainedid)";
            
            // Matches on ID and IDRANGE together, so an update with @Id 5 and @Idrange 2 leaves a
            // row with ID 5 and IDRANGE 1 untouched.
            tableDesc.SqlUpdate = @"UPDATE LOG_TOSYNC SET
							ID=@Id, IDRANGE=@Idrange, STATUS=@Status, CHAINEDID=@Chainedid
							WHERE ID=@Id AND IDRANGE=@Idrange";
            
            // Deletes only the row matching both key parts, using the same pair as the update.
            tableDesc.SqlDelete = "DELETE FROM LOG_TOSYNC WHERE ID=@Id AND IDRANGE=@Idrange";
            tableDesc.AutoGenerateChangeSql = true;
            
            // -- Parameters --
            tableDesc.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            // @Idrange is Int16 because IDRANGE is smallint(2).
            tableDesc.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int16));
            // @Status is one character, matching STATUS char(1).
            tableDesc.Parameters.Add(new SqlParameterData("@Status", DbType.String, 1));
            tableDesc.Parameters.Add(new SqlParameterData("@Chainedid", DbType.Int32));
            
            // Marks the four-parameter list as complete.
            tableDesc.ParameterCreated = true;
            return tableDesc;
        }
        
        /// <summary>
        /// create the Dataset Log_tosync
        /// </summary>
        public static DsTable GetDsTableLog_tosync()
        {
            DsTable tableDesc;
            // Column set for LOG_TOSYNC, in INSERT order.
            tableDesc = new DsTable("LOG_TOSYNC");
            
            #region Record ID
            // Both key columns pass true as the first flag, matching the two-column WHERE clauses
            // in GetTableLog_tosyncFix.
            tableDesc.Properties.Add(new RecordProperty("ID", "integer",4, "W$ID", true, false, false));
            #endregion
            
            #region Record IDRANGE
            tableDesc.Properties.Add(new RecordProperty("IDRANGE", "smallint",2, "W$SHORTID", true, false, false));
            #endregion
            
            #region Record STATUS
            // Four-argument form: STATUS has the W$SYNCSTATUS domain and no flags.
            tableDesc.Properties.Add(new RecordProperty("STATUS", "char",1, "W$SYNCSTATUS"));
            #endregion
            
            #region Record CHAINEDID
            // CHAINEDID uses the W$REFID domain, as CHANGESID does in LOG_ACTIVITIES.
            tableDesc.Properties.Add(new RecordProperty("CHAINEDID", "integer",4, "W$REFID", false, true));
            #endregion
            
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Mangel for selected dialect and version
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableMangel(DbInfo dbVersion)
        {
            // Same wrapper pattern as the log tables: converts GetDsTableMangel for the given
            // version and stores the result as the generator.
            TableDescription result= new TableDescription("Mangel");
            result.SqlGenerator= TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableMangel());
            result.AutoGenerateChangeSql = true;
            return result;
        }
        
        /// <summary>
        /// Create the Table Mangel
        /// </summary>
        public static TableDescription GetTableMangel()
        {
            // Unconverted form; the DsTable from GetDsTableMangel is the generator.
            TableDescription tableDesc = new TableDescription("Mangel");
            tableDesc.SqlGenerator = TableFactory.GetDsTableMangel();
            tableDesc.AutoGenerateChangeSql = true;
            return tableDesc;
        }
        
        /// <summary>
        /// Create the Table Mangel for SQFNT dialect
        /// </summary>
        ///<exception cref="WNException">invalid parameter dialect or version</exception>
        public static TableDescription GetTableMangelFix(DbInfo dbVersion)
        {
            // Converts the generator-based description from GetTableMangel() and returns it
            // without setting AutoGenerateChangeSql here.
            return TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableMangel());
        }
    }
}
