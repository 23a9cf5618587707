using System;
using System.Data.Common;
using System.Data;
using System.IO;
using Npgsql;
using StatementType = System.Data.StatementType;
using NpgsqlTypes;
using LorleVel;
using LorleVel.Interfaces;

namespace MeldaVex.DBConnection
{
#if DBCONNMODUL_POSTGRESQL // DbConnModul is built once: the Firebird wrapper in DbConnectionModulFirebird.cs
    public class DbConnModul : DbConnectionModulPostgreSql
    {
        public DbConnModul(IDbConfiguration configuration)
            : base(configuration)
        {
        }
    }
#endif

    public class DbConnectionModulPostgreSql : DbConnectionModulBase
    {
        public DbConnectionModulPostgreSql(IDbConfiguration configuration)
            : base(configuration)
        {
        }
        /// <summary>
        /// Delegates to the static builder so callers without a module instance build the same
        /// string.
        /// </summary>
        override protected string GetConnectionString(DbParams login)
        {
            return GetConnectionStr(login);
        }
        public static string GetConnectionStr(IDbAccount login)
        {
            // The port is taken from the account itself. Detailed server errors are turned on so
            // PostgreSQL messages show parameter values.
            string constr = "Host={0};Username={1};Password={2};Database={3};Port={4};Include Error Detail=true";
            return string.Format(constr, login.Server, login.Username, login.Password, login.DbConnection, login.Port);
        }
        public static string GetConnectionStr(DbParams login)
        {
            // No Port key is written here, so Npgsql's default port applies whatever ServerPort
            // holds.
            string constr = "Host={0};Username={1};Password={2};Database={3};Include Error Detail=true;";
            return string.Format(constr, login.Server, login.Username, login.Password, login.DbConnection);
        }
        public static DbParameter GetParameter(string name, DbType type, int? size)
        {
            // A null size becomes 0, which Npgsql treats as no size limit for the parameter.
            return new NpgsqlParameter(name, ConvertDataType(type), size ?? 0);
        }
        protected override IDbConnection CreateDbConnection(string connectionString)
        {
            // Wraps the Npgsql connection so the shared layer only ever sees IDbConnection.
            return new PgConnection(connectionString);
        }
        public override IDbCommand CreateDbCommand(string commandText)
        {
            return new NpgsqlCommand(commandText);
        }
        public override IDbDataParameter CreateDbParameter(string parameterName, DbType type, int size)
        {
            return new NpgsqlParameter(parameterName, ConvertDataType(type), size);
        }
        /// <summary>
        /// Es wird ein SQL-String erzeugt der für einen Datensatz genau einen Lock erzeugt.
        /// </summary>
        public override string GetLockSql(IRecId record)
        {
            if (string.IsNullOrEmpty(record?.Table?.Tablename))
                return null;

            return "SELECT ID FROM " + record.Table.Tablename + " WHERE ID=" + record.Id.ToString() + " FOR UPDATE";
        }
        override protected IDbTransaction BeginTransaction(IDbConnection dbConn)
        {
            // Every transaction from this module runs at ReadCommitted, the same level
            // PgConnection uses for its TransactionOptions overload.
            return dbConn.BeginTransaction(IsolationLevel.ReadCommitted);
        }
        /// <summary>
        /// Updates or creates a new database. The databasefile until now are already updated or created completly 
        /// and now are copied/updated to the database.
        /// </summary>
        override protected bool ChangeDatabaseFile(FileInfo[] files, string dbName)
        {
            // Pooled connections keep server sessions open to the database. Clearing all pools
            // first stops them from holding the database while its files are replaced.
            NpgsqlConnection.ClearAllPools();
            return base.ChangeDatabaseFile(files, dbName);
        }
        override protected IEntityGenerator CreateEntityGenerator(IDataConnection conn)
        {
            return new EntityGenerator(conn);
        }

        /// <summary>
        /// Maps the general DbType onto the nearest PostgreSQL type. PostgreSQL has no one-byte
        /// integer, so Byte goes to Smallint (0 to 255 fits its -32768 to 32767 range). Every
        /// string kind, fixed or not, becomes Text. DateTimeOffset is the only type given a time
        /// zone. Any DbType not listed throws.
        /// </summary>
        static NpgsqlDbType ConvertDataType(System.Data.DbType type)
        {
            switch (type)
            {
                case DbType.AnsiString:
                    return NpgsqlDbType.Text;
                case DbType.Binary:
                    return NpgsqlDbType.Bytea;
                case DbType.Byte:
                    return NpgsqlDbType.Smallint;
                case DbType.Boolean:
                    return NpgsqlDbType.Boolean;
                case DbType.Currency:
                    return NpgsqlDbType.Money;
                case DbType.Date:
                    return NpgsqlDbType.Date;
                case DbType.DateTime:
                    return NpgsqlDbType.Timestamp;
                case DbType.Decimal:
                    return NpgsqlDbType.Numeric;
                case DbType.Double:
                    return NpgsqlDbType.Double;
                case DbType.Guid:
                    return NpgsqlDbType.Uuid;
                case DbType.Int16:
                    return NpgsqlDbType.Smallint;
                case DbType.Int32:
                    return NpgsqlDbType.Integer;
                case DbType.Int64:
                    return NpgsqlDbType.Bigint;
                case DbType.Single:
                    return NpgsqlDbType.Real;
                case DbType.String:
                    return NpgsqlDbType.Text;
                case DbType.Time:
                    return NpgsqlDbType.Time;
                case DbType.VarNumeric:
                    return NpgsqlDbType.Numeric;
                case DbType.AnsiStringFixedLength:
                    return NpgsqlDbType.Text;
                case DbType.StringFixedLength:
                    return NpgsqlDbType.Text;
                case DbType.Xml:
                    return NpgsqlDbType.Xml;
                case DbType.DateTime2:
                    return NpgsqlDbType.Timestamp;
                case DbType.DateTimeOffset:
                    return NpgsqlDbType.TimestampTz;
                default:
                    throw new ArgumentOutOfRangeException("Unbekannter Datentyp: " + type.GetType());
            }
        } override public IDbCommand CreateDbCommand(TableDescription td, StatementType st)
        {
            return CreateDbCommand(td.SelectQuery);
        }
    }
}
