/*
 * Gives the key columns that identify a row of a table in the Firebird database. PumpTableFb uses
 * them for the MATCHING clause of its UPDATE OR INSERT statement. Matching is case-sensitive, so
 * callers pass the name upper-cased. Null or empty names throw. Any unknown table falls back to
 * ID, and each call returns a new list.
 */
using System;
using System.Collections.Generic;

namespace WNDataPump.Helper;

public static class FbHelper
{
    public static List<string> GetPrimaryKeys(string tableName)
    {
        if (string.IsNullOrEmpty(tableName))
        {
            throw new ArgumentException("Table name cannot be null or empty.", nameof(tableName));
        }

        // Example: "FEUERSTAETTE" yields OBJEKT and BEZEICHNUNG, so an incoming row overwrites the
        // stored row with the same pair of values.
        switch (tableName)
        {
            case "COMPANY":
                return new List<string> { "ID" };
            case "BRENNSTOFF":
                return new List<string> { "KENNUNG", };
            case "ERSCHWERNIS":
                return new List<string> { "KENNUNG" };
            case "KEHRBUCH":
                return new List<string> { "KBID" };
            case "FEUERSTAETTE":
                return new List<string> { "OBJEKT", "BEZEICHNUNG" };
            case "RAUCHFANG":
                return new List<string> { "OBJEKT", "BEZEICHNUNG" };
            case "TARIF":
                return new List<string> { "TARIFNR" };
            case "FIRMA":
                return new List<string> { "BEZEICHNUNG" };
            case "MITARBEITER":
                return new List<string> { "BEZEICHNUNG" };
            case "GEMEINDE":
                return new List<string> { "NR" };
            case "KUNDE":
                return new List<string> { "NUMMER" };
            case "OBJEKT":
                return new List<string> { "NUMMER" };
            case "LOG_TABLES":
                return new List<string> { "TABID" };
            case "PERSONHISTORY":
                return new List<string> { "ID", "DATUM" };
            case "OBJEKTABRECHNUNG":
                return new List<string> { "OBJEKT", "RECHNUNG" };
            case "FIXWERTE":
                return new List<string> { "TYPWERT" };
            case "MANGELERLEDIGT":
                return new List<string> { "MANGELID", "ERLEDIGTID" };
            // Tables not listed are assumed to be keyed by a single ID column.
            default:
                return new List<string> { "ID" };
        }
    }
}
