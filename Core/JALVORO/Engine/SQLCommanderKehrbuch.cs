/*
 * Two SQLCommander variants that map a record change onto the LEISTUNG or KEHRBUCH table. Each has
 * a NewInstance factory that constructs the object and then calls Initialize. Each also overrides
 * the base hooks that give the table name and the WHERE clause built from the record key. The
 * planned-service variant also skips inserts and reports a fixed table id.
 */
#nullable disable
using System.Text;
using System.Collections.Generic;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    internal class SQLCommanderKehrbuch : SQLCommander
    {
        protected SQLCommanderKehrbuch(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
          : base(record, devInfo, mobileOptions, dbSchema)
        {
        }

        public static SQLCommanderKehrbuch NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        {
            var sqlCommanderKehrbuch = new SQLCommanderKehrbuch(record, devInfo, mobileOptions, dbSchema);
            sqlCommanderKehrbuch.Initialize(record);
            return sqlCommanderKehrbuch;
        }

        /// <summary>
        /// Rows are matched on KBID, with the key value written straight into the SQL text.
        /// </summary>
        protected override void DefineCondition(StringBuilder str, int? key, XmlDataRecord parser) => str.AppendLine("WHERE KBID = " + key);

        /// <summary>
        /// Mobile users store these rows in LEISTUNG, others in KEHRBUCH.
        /// </summary>
        protected override string GetTableName(XmlDataRecord parser) => DevInfo.DbLoader.DieserAnwender.IsMobile ? "LEISTUNG" : "KEHRBUCH";
    }

    internal class SQLCommanderPdaPlanleistung : SQLCommander
    {
        private SQLCommanderPdaPlanleistung(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
          : base(record, devInfo, mobileOptions, dbSchema)
        {
        }

        public static SQLCommanderPdaPlanleistung NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        {
            var sqlCommanderPdaPlanleistung = new SQLCommanderPdaPlanleistung(record, devInfo, mobileOptions, dbSchema);
            sqlCommanderPdaPlanleistung.Initialize(record);
            return sqlCommanderPdaPlanleistung;
        }

        /// <summary>
        /// Rows are matched on the PLANLEISTUNG column instead of an id column.
        /// </summary>
        protected override void DefineCondition(StringBuilder str, int? key, XmlDataRecord parser) => str.AppendLine("WHERE PLANLEISTUNG = " + key);

        protected override bool CreateSQLCommand(
          UpdateStates updState,
          string data,
          int? key,
          IList<SqlParameterData> substitutions)
        {
            // Inserts return true without delegating to the base, so only non-insert changes reach
            // base.CreateSQLCommand.
            if (updState == UpdateStates.Insert)
                return true;
            return base.CreateSQLCommand(updState, data, key, substitutions);
        }

        protected override string GetTableName(XmlDataRecord parser) => "LEISTUNG";

        /// <summary>
        /// Returns 30 for every record, whatever its content.
        /// </summary>
        protected override short GetTableId(RecordChange record) => 30;
    }
}
