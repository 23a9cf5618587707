/*
 * Builds a collection of four named table descriptions, each holding the SQL select, filter, sort
 * order and parameters for one query: staff with their person data, parties of objects that have
 * pending appointments, the pending appointments themselves, and firms. The constructor reads the
 * database version once and picks different filters for the object and appointment queries
 * depending on whether it is at least 30600. The object and appointment queries share the same
 * pending-appointment rule, so a change to one filter usually needs the matching change in the
 * other.
 */
using MeldaVex.DBConnection;

namespace FTPTransfer.Engine
{
    internal class TablesFtpTermine : TableCollection
    {
        
        /// <summary>
        /// All table descriptions are registered in this constructor, so the version passed in
        /// decides the SQL for the lifetime of the collection.
        /// </summary>
        public TablesFtpTermine(DbInfo dbVersion)
        {
            TableDescription tableFtpMitarbeiter = AddNewItem("FTPMITARBEITER");
            // No condition or parameters are set, so every staff row with a matching Person is
            // returned; the inner join drops staff without a person.
            tableFtpMitarbeiter.SqlSelect = @"SELECT M.BEZEICHNUNG, P.Anrede, P.Titel, P.Name1, P.Name2, P.Name3, u_Str2Name(P.Titel, P.Vorname, P.NAME1) Titelname
                  FROM Mitarbeiter M 
                  JOIN Person P ON M.Person=P.ID";
            
            TableDescription tableFtpObjekte = AddNewItem("FTPOBJEKTE");
            // The left joins keep objects whose person lacks an address, place or customer; those
            // columns then come back as NULL.
            tableFtpObjekte.SqlSelect = @"SELECT O.ID, O.Kennung SUCHFELD, O.Objekt, O.VonZeit, O.BisZeit, P.SMSIndex, P.Anrede, P.Titel, P.Vorname, P.Name1, P.Name2, P.Name3, 
                         PLZ, Ort.Ort, Strasse, P.HNR, P.HnrTxt, 
                         P.Email, P.Tel1, P.Tel2, P.Tel3,
                         bin_and(PE.Emailpermission, 129) EmailPermission
                  FROM VW_ParteiObjektJahr O
                  JOIN Person P ON O.Bewohner=P.ID
                  LEFT JOIN Adresse A ON P.Adresse=A.ID
                  LEFT JOIN Ort ON A.Ort=Ort.ID
                  LEFT JOIN Kunde K ON O.Kunde = K.Nummer
                  LEFT JOIN Person PE ON K.Person = PE.ID";
            // A version of 30599 takes the else branch; from 30600 on, appointments also need a
            // Termintypen row with Versand='J' and an assigned Mitarbeiter.
            if (dbVersion.DbVersion >= 30600)
            {
                // Adding one day to Datum keeps appointments dated today: a date of today plus one
                // day is tomorrow's midnight, which is still later than now.
                tableFtpObjekte.SqlCondition = @"WHERE P.SMSIndex>0 AND O.Jahr=@Jahr
                              AND EXISTS (SELECT  * FROM Termin T
                                          JOIN Termintypen TT ON T.Termintyp=TT.ID AND TT.Versand='J'
                                          WHERE T.Objekt=O.Objekt AND DATEADD(DAY, 1, T.Datum)>'now' AND T.Jahr<=@Jahr AND T.ErledigtID IS NULL AND T.Mitarbeiter IS NOT NULL)";
            }
            else
            {
                tableFtpObjekte.SqlCondition = @"WHERE P.SMSIndex>0 AND O.Jahr=@Jahr
                              AND EXISTS (SELECT  * FROM Termin T
                                          WHERE T.Objekt=O.Objekt AND DATEADD(DAY, 1, Datum)>'now' AND Jahr<=@Jahr AND ErledigtID IS NULL)";
            }
            tableFtpObjekte.SqlOrder = "ORDER BY Objekt";

            tableFtpObjekte.Parameters.Add(new SqlParameterData("@Jahr", System.Data.DbType.Int16));
            
            // The appointment filter mirrors the EXISTS test above, so the appointments listed
            // here match the objects chosen by FTPOBJEKTE for the same @Jahr.
            TableDescription tableFtpTermine = AddNewItem("FTPTERMINE");
            if (dbVersion.DbVersion >= 30600)
            {
                tableFtpTermine.SqlSelect = @"SELECT T.ID, T.Objekt, T.Datum, T.Mitarbeiter, T.HK, T.ParteiId, T.VonZeit, T.BisZeit
                  FROM Termin T
                  JOIN Termintypen TT ON T.Termintyp=TT.ID";
                tableFtpTermine.SqlCondition = "WHERE  DATEADD(DAY, 1, T.Datum)>'now' AND T.Jahr<=@Jahr AND T.ErledigtID IS NULL AND TT.Versand='J' AND T.Mitarbeiter IS NOT NULL";

            }
            else
            {
                tableFtpTermine.SqlSelect = @"SELECT ID, Objekt, Datum, Mitarbeiter, HK, ParteiId, VonZeit, BisZeit
                  FROM Termin";
                tableFtpTermine.SqlCondition = "WHERE  DATEADD(DAY, 1, Datum)>'now' AND Jahr<=@Jahr AND ErledigtID IS NULL";

            }
            // Sorting by object then date groups each object's appointments together in date
            // order.
            tableFtpTermine.SqlOrder = "ORDER BY Objekt, Datum";
            tableFtpTermine.Parameters.Add(new SqlParameterData("@Jahr", System.Data.DbType.Int16));
            tableFtpTermine.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, 10));

            TableDescription tableFtpFirma = AddNewItem("FTPFIRMA");
            tableFtpFirma.SqlSelect = @"Select F.ID, F.Bezeichnung Objekt, SMSIndex, Anrede, Titel, Vorname, Name1, Name2, Name3, PLZ, Ort.Ort,
                  Strasse, HNR, HnrTxt, Email, Tel1, Tel2, Tel3
                  FROM Firma F
                  JOIN Person P ON F.Person=P.ID 
                  JOIN Adresse A ON P.Adresse=A.ID 
                  JOIN Ort ON A.Ort=Ort.ID";
            // Only firms with an SmsIndex above zero are selected; the inner joins also drop firms
            // without address or place.
            tableFtpFirma.SqlCondition = "WHERE P.SmsIndex > 0";
        }
        
    }
}
