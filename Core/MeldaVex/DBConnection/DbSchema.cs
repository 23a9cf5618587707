/*
 * Holds the list of log tables and their fields, loaded from the database at construction, and
 * uses it to decide whether a data record may be written to XML. GetCurrentTable caches the last
 * table found and reloads the list on a miss while no load has succeeded; CheckRecord combines the
 * record state, the user type and the table's PC or mobile flags with a year window.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MeldaVex.DBLoader;

namespace MeldaVex.DBConnection
{
    public class DbSchema : DataModulBase
    {
        readonly RecordList<RecordLogtable> logtables;
        readonly List<DbTableInfo> tables;
        DbTableInfo currentTable;
        bool isInitialized;

        public DbSchema(DbController ctrl) : base(ctrl)
        {
            logtables = new RecordList<RecordLogtable>();
            tables = new List<DbTableInfo>();
            LoadTables();
        }

        public bool FieldIsAvailable(int tabId, string fieldName)
        {
            DbTableInfo table = GetCurrentTable(tabId);
            // False both for an unknown table and for a missing field.
            return table != null && table.Fields.GetItemByName(fieldName) != null;
        }

        public bool CheckRecord(XmlDataRecord dataRecord, RecordAnwender anwender)
        {
            // Records with State bits 1 and 4 both set are rejected before any table lookup.
            if ((dataRecord.State & 5) == 5) return false;
            var tableInfo = GetCurrentTable(dataRecord.TableId);
            if (tableInfo != null)
            {
                // User types 5 and above use the mobile flags, the rest the PC flags; when the
                // year check is off, the write flag decides alone.
                if (anwender.AnwenderTyp >= 5)
                {
                    if (!tableInfo.CheckYearMobile) return tableInfo.WriteXmlMobile;
                    return CheckYear(dataRecord);
                }
                if (!tableInfo.CheckYearPc) return tableInfo.WriteXmlPc;
                return CheckYear(dataRecord);
            }
            return false;
        }

        public DbTableInfo GetCurrentTable(int tableId)
        {
            // Repeated ids hit the cache; a lookup that finds nothing clears it.
            if (currentTable is not null && currentTable.TableId == tableId) return currentTable;
            {
                if (!isInitialized) LoadTables();
                if (tables.FirstOrDefault(p => p.TableId == tableId) is DbTableInfo table)
                {
                    currentTable = table;
                    return currentTable;
                }
                else currentTable = null;
            }

            return null;
        }

        private bool CheckYear(XmlDataRecord dataRecord)
        {
            short? year = dataRecord.Jahr;
            if (year is not null)
            {
                // With the clock in year Y, years Y-1 to Y+1 pass and Y+2 fails; a record without
                // a year always passes.
                if (year >= DateTime.Today.Year - 1 && year <= DateTime.Today.Year + 1)
                {
                    return true;
                }
                else return false;

            }
            else return true;
        }

        private void LoadTables()
        {
            try
            {
                TablesSettings tableSettings = new TablesSettings();
                tableSettings.ChangeVersion(DevInfo.DbLoader.DbVersion);
                logtables.Clear();
                tables.Clear();
                using (IDataConnection dc = DbConn.OpenDataConnection())
                {
                    if (dc is null) return;
                    using (IDataTransaction trans = dc.GetDataTransaction())
                    {
                        trans.Fill(tableSettings.GetTableDescription(DevInfo.Config.IsPc ? "LOG_TABLES" : "LOG_TABLES_MOBILE"), logtables);
                        foreach (RecordLogtable tabinfo in logtables)
                        {
                            tables.Add(new DbTableInfo(tabinfo, JALVORO.Engine.Helper.FieldListeCreator.GetFieldList(trans, tabinfo, DevInfo.Config.IsPc)));
                        }
                        // Set only after a full load; a missing connection or an exception leaves
                        // it false, so the next GetCurrentTable miss retries loading.
                        isInitialized = true;
                    }
                }
            }
            catch (Exception ex)
            {
                BraneRa.SingletonProvider<BraneRa.ErrorList>.Instance.Add(ex);
            }
        }
    }
}
