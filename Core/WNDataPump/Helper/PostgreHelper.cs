/*
 * Gives the key columns of each table in the PostgreSQL database. PumpTablePostgreSql uses them as
 * the ON CONFLICT target and to leave key columns out of the DO UPDATE SET list. Compared with
 * FbHelper, most keys gain a leading COMPANYID. COMPANY, GEMEINDE and LOG_TABLES keep the same
 * keys. Matching is case-sensitive and null or empty names throw.
 */
using System;
using System.Collections.Generic;

namespace WNDataPump.Helper;

public static class PostgreHelper
{
    public static List<string> GetPrimaryKeys(string tableName)
    {
        if (string.IsNullOrEmpty(tableName))
        {
            throw new ArgumentException("Table name cannot be null or empty.", nameof(tableName));
        }

        // Example: "KUNDE" yields COMPANYID and NUMMER, so the same customer number can exist once
        // per company.
        switch (tableName)
        {
            case "COMPANY":
                return new List<string> { "ID" };
            case "BRENNSTOFF":
                return new List<string> { "COMPANYID", "KENNUNG" };
            case "ERSCHWERNIS":
                return new List<string> { "COMPANYID", "KENNUNG" };
            case "KEHRBUCH":
                return new List<string> { "COMPANYID", "KBID" };
            case "FEUERSTAETTE":
                return new List<string> { "COMPANYID", "OBJEKT", "BEZEICHNUNG" };
            case "RAUCHFANG":
                return new List<string> { "COMPANYID", "OBJEKT", "BEZEICHNUNG" };
            case "TARIF":
                return new List<string> { "COMPANYID", "TARIFNR" };
            case "FIRMA":
                return new List<string> { "COMPANYID", "BEZEICHNUNG" };
            case "MITARBEITER":
                return new List<string> { "COMPANYID", "BEZEICHNUNG" };
            case "GEMEINDE":
                return new List<string> { "NR" };
            case "KUNDE":
                return new List<string> { "COMPANYID", "NUMMER" };
            case "OBJEKT":
                return new List<string> { "COMPANYID", "NUMMER" };
            case "LOG_TABLES":
                return new List<string> { "TABID" };
            case "PERSONHISTORY":
                return new List<string> { "COMPANYID", "ID", "DATUM" };
            case "OBJEKTABRECHNUNG":
                return new List<string> { "COMPANYID", "OBJEKT", "RECHNUNG" };
            case "FIXWERTE":
                return new List<string> { "COMPANYID", "TYPWERT" };
            case "MANGELERLEDIGT":
                return new List<string> { "COMPANYID", "MANGELID", "ERLEDIGTID" };
            // Unlisted tables default to COMPANYID plus ID, so the PostgreSQL upsert needs a
            // COMPANYID column in those tables too.
            default:
                return new List<string> { "COMPANYID", "ID" };
        }
    }
}
