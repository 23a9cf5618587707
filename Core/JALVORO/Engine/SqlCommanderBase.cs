/*
 * Chooses the command-queue class that writes a changed record through its chain of tables, and
 * provides the shared base for those classes. CreateSqlCommander switches on the record's full
 * table id, where ids above 1000 are told apart from their base id, and for several ids also on
 * whether the current user is mobile; unmatched ids fall back to SQLCommander. The base holds the
 * device info and two result flags, ContainsCurrentDay and ApplyState, which it only exposes;
 * their fields are protected so derived commanders can set them.
 */
using System.Collections.Generic;

using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    // SQL-Kommando-Fabrik
    internal static class FactorySqlCommander
    {
        public static SQLCommanderBase CreateSqlCommander(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        {
            bool isMobile = devInfo.DbLoader.DieserAnwender.IsMobile;
            // The full id is kept for the switch before the loop strips whole thousands from
            // record.Tabid, e.g. 2030 becomes 30, so the chosen commander receives the base table
            // id while the selection still tells 30, 1030 and 2030 apart.
            short tabNo = record.Tabid;
            while (record.Tabid > 1000)
            {
                record.Tabid -= 1000;
            }
            switch (tabNo)
            {
                case 30:
                    return SQLCommanderKehrbuch.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 1030:
                    // Non-mobile users get the Leistung commander for 1030; mobile users are
                    // handled as for 30.
                    if (!isMobile) return SQLCommanderLeistung.NewInstance(record, devInfo, mobileOptions, dbSchema);
                    return SQLCommanderKehrbuch.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 2030:
                    return SQLCommanderKehrung.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 48:
                    if (!isMobile) return SQLCommander.NewInstance(record, devInfo, mobileOptions, dbSchema);
                    return SQLCommanderObjektJahr.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 50:
                    return SQLCommanderObjektJahr.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 51:
                    if (!isMobile) return SQLCommander.NewInstance(record, devInfo, mobileOptions, dbSchema);
                    return SQLCommanderObjektJahrRech.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 58:
                    if (!isMobile) return SQLCommander.NewInstance(record, devInfo, mobileOptions, dbSchema);
                    return SQLCommanderPdaPlanleistung.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 101:
                case 102:
                    return SQLCommanderKehrbuch.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 202:
                    return SQLCommanderKehrbuch.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 500:
                    return SQLCommanderJson.NewInstance(record, devInfo, mobileOptions, dbSchema);

                case 600:
                    return SQLCommanderJsonKehrungen.NewInstance<QuaneNo.Records.DataRecords.DataKehrung>(record, devInfo, mobileOptions, dbSchema);

                case 601:
                    return SQLCommanderJsonKehrungen.NewInstance<QuaneNo.Records.DataRecords.DataUeberpruefung>(record, devInfo, mobileOptions, dbSchema);

                case 602:
                    return SQLCommanderJsonAnlage.NewInstance<QuaneNo.Records.DataRecords.DataAnlage>(record, devInfo, mobileOptions, dbSchema);

                case 603:
                    return SQLCommanderJsonBefunde.NewInstance<QuaneNo.Base.DiBefund>(record, devInfo, mobileOptions, dbSchema);

                default:
                    // Any id not listed, including 1000-offset ids other than 1030 and 2030, uses
                    // the generic SQLCommander.
                    return SQLCommander.NewInstance(record, devInfo, mobileOptions, dbSchema);
            }
        }
    }

    /// <summary>
    /// Erzeugt abhängig vom Record ein SQL-Command-Queue-Objekt zur Fortschreibung aller Tabellen in der Kette
    /// </summary>
    internal class SQLCommanderBase : SqlCommandQueue
    {
        protected bool containsCurrentDay;
        protected ApplyMode applyState;

        protected SQLCommanderBase(RecordChange record, IDevInfo devInfo)
        {
            DevInfo = devInfo;
            // Starts false; applyState keeps its default value until a derived class assigns it.
            containsCurrentDay = false;
        }

        //
        // Eigenschaften
        //
        protected IDevInfo DevInfo { get; }

        public bool ContainsCurrentDay
        {
            get { return containsCurrentDay; }
        }

        /// <summary>
        /// Als Neu/Change/Loeschen markierter Datensatz
        /// </summary>
        public ApplyMode ApplyState
        {
            get { return applyState; }
        }

        protected virtual ApplyMode CheckApplyState(RecordChange record)
        {
            // The tens part of State gives the mode, e.g. State 21 becomes 2 through integer
            // division; the units digit is ignored.
            return (ApplyMode)(record.State / 10);
        }
    }
}
