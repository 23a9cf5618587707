/*
 * Describes the SQL behind invoice loading: a main invoice query with sub-records for the SEPA
 * mandate and the customer, plus detail queries for object billings (each with its billed
 * positions), the invoice balance and the bank account. The default condition picks invoices with
 * Uebernommen='J' and FormularArt 7. The alternative WHERE constants instead pick Uebernommen='N'
 * invoices of customers with ERechnung='J', narrowed by year, customer range, date range or
 * invoice number range. Every condition filters on firm and on EibStatus (null counted as 0) in
 * @Loadstatus, and every parameter they name is declared on the main description.
 */
using System.Data;
using QuaneNo.Base;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using MeldaVex.DBConnection;

namespace EIB.Engine;

public class TableFactoryEIB
{
    public const string SQL_RECHNUNG_UEBERNEHMEN = "EXECUTE PROCEDURE RECHNUNG_UEBERNEHMEN (@Id)";

    public const string ALLESQL = @"WHERE ((COALESCE(R.EibStatus, 0) IN @Loadstatus) AND K.ERechnung='J' " +
                        "AND R.Firma=@Firma AND R.Jahr=@Jahr AND R.Uebernommen='N')";

    /// <summary>
    /// Customer bounds are inclusive and are passed as strings of up to 10 characters.
    /// </summary>
    public const string NACHKUNDE = @"WHERE ((COALESCE(R.EibStatus, 0) IN @Loadstatus) AND K.ERechnung='J' " +
                        "AND R.Firma=@Firma AND R.Jahr=@Jahr AND R.Kunde>=@Vonkunde AND R.Kunde<=@Biskunde AND R.Uebernommen='N')";

    /// <summary>
    /// Unlike the other conditions this one has no year filter, so a date range may span years.
    /// </summary>
    public const string NACHDATUM = @"WHERE ((COALESCE(R.EibStatus, 0) IN @Loadstatus) AND K.ERechnung='J' " +
                        "AND R.Firma=@Firma AND R.Datum>=@Vondatum AND R.Datum<=@Bisdatum AND R.Uebernommen='N')";

    public const string NACHRENR = @"WHERE ((COALESCE(R.EibStatus, 0) IN @Loadstatus) AND K.ERechnung='J' " +
                        "AND R.Firma=@Firma AND R.Jahr=@Jahr AND R.Rechnr>=@Vonrechnr AND R.Rechnr<=@Bisrechnr AND R.Uebernommen='N')";

    public static TableDescription GetTableRechnungen(DbInfo dbInfo)
    {
        // The SEPA mandate is left-joined, so invoices without a mandate still load with null
        // DATUMUNTERSCHRIFT, IBAN and BIC, while the inner joins to Kunde and Person drop invoices
        // whose customer or person row is missing. Since change SQL is not generated, saving
        // writes back only Status, EibStatus and EIBMessage by ID; @Status and @Eibmessage are
        // declared with sizes 1 and 255.
        var result = new TableDescription("RECHNUNG")
        {
            SqlSelect = @"SELECT
                              R.ID, R.JAHR, R.FIRMA, R.RECHNR, R.KUNDE,
                              R.DATUM, R.RECHNUNGART, R.BANK, R.BANKEINZUG, R.NETTOBETRAG NETTO,
                              R.RENR, R.EXTRARECHNUNG, R.SAMMELRECHNUNG, R.RECHNUNGSBETRAG,
                              R.TEXT, R.UST, R.STATUS, R.FAELLIG, R.VONMONAT, R.OBJGEBMONAT,
                              R.BISMONAT, R.UEBERNOMMEN, R.SAMMELNR, 
                              R.KundeVorname, R.KundeName1, R.KundeName2, R.KundeName3,
                              R.KundeAnrede, R.KundeTitel, 
                              R.KundeStrasse, R.KundeHNR, R.KundeHNRTxt,
                              R.KundePLZ, R.KundeOrt, R.KundeStaat, R.KundeBezirk, R.KundeEmail, R.KundeEmailPermission, 
                              R.FUSSTEXT, R.BEITEXT, R.SKONTO, R.RUECKSTAND,
                              R.VERZUGSZINSEN, R.MAHNSPESEN, R.LIEFERDATUM,
                              R.KUNDEBLZ, R.KUNDEKTONR, R.MandatID, R.ZAHLUNGSART, R.EIBStatus, R.EIBMessage, R.UIDNR, R.STEUERNR, R.AUFTRAGSREFERENZ,
                              R.ERLOES_SOLL RK_ERLOES_SOLL,
                              R.UST_SOLL RK_UST_SOLL,
                              R.ERLOES_HABEN RK_ERLOES_HABEN,
                              R.UST_HABEN RK_UST_HABEN,
                              R.RK_STORNO, R.EINGANG RK_EINGANG, R.INKASSO RK_INKASSO,
                              R.SOLL RK_SOLL, R.HABEN RK_HABEN, R.SALDO RK_SALDO, R.OFFEN RK_OFFEN,
                              R.RK_UST, R.RK_MAHNSPESEN, R.RK_VERZUGSZINSEN,
                              SP.DATUMUNTERSCHRIFT, SP.IBAN, SP.BIC,
                              K.PERSON, K.AKONTO,
                              K.RECHTEXT, K.FORMULARART, K.DETAILLIERT, 
                              K.MAHNTYP, K.RABATT, K.AUFTRAGSREFERENZ,
                              K.DRUCKRECHNUNG, K.MAHNUNG, P.WWW 
                              FROM VW_Rechnung R
                              LEFT JOIN SEPAMandat SP ON R.MandatID=SP.ID
                              JOIN Kunde K ON R.Kunde=K.Nummer
                              JOIN Person P ON K.Person=P.ID
                              ",
            SqlCondition = "WHERE (COALESCE(R.EibStatus, 0) IN @Loadstatus) " +
                                   "AND R.Uebernommen='J' AND K.FormularArt=7" +
                                   " AND R.Firma=@Firma AND R.Jahr=@Jahr",
            SqlUpdate = "UPDATE Rechnung SET Status=@Status, EibStatus=@Eibstatus, EIBMessage=@Eibmessage WHERE ID=@Id",
            AutoGenerateChangeSql = false,
            SqlOrder = "ORDER BY R.ReNr",
            RecordType = typeof(RecordRechnung),
            FirstFieldIndex = 0,
            DbInfo = dbInfo,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Jahr", DbType.Int16),
                new SqlParameterData("@Firma", DbType.Int16),
                new SqlParameterData("@Loadstatus", DbType.Int16, 1),
                new SqlParameterData("@Status", DbType.String, 1),
                new SqlParameterData("@Eibstatus", DbType.Int16),
                new SqlParameterData("@Vondatum", DbType.DateTime),
                new SqlParameterData("@Bisdatum", DbType.DateTime),
                new SqlParameterData("@Vonrechnr", DbType.Int32),
                new SqlParameterData("@Bisrechnr", DbType.Int32),
                new SqlParameterData("@Vonkunde", DbType.String, 10),
                new SqlParameterData("@Biskunde", DbType.String, 10),
                new SqlParameterData("@Eibmessage", DbType.String, 255)
            }
        };

        // The mandate sub-record is pointed at DATUMUNTERSCHRIFT, which has to stay in the select
        // list under that name.
        result.AddSubTable(new TableDescription("SEPAMandat")
        {
            AutoGenerateChangeSql = false,
            RecordType = typeof(ESepamandat),
            FirstFieldName = "DATUMUNTERSCHRIFT"
        });

        // Likewise the customer sub-record is pointed at the PERSON column of the select list.
        result.AddSubTable(new TableDescription("KUNDE")
        {
            AutoGenerateChangeSql = false,
            RecordType = typeof(ERKunde),
            FirstFieldName = "PERSON"
        });

        result.AddDetailTable(GetTableObjRech(dbInfo));
        result.AddDetailTable(GetTableRechsaldo(dbInfo));
        result.AddDetailTable(GetTableBank(dbInfo));
        return result;
    }

    public static TableDescription GetTableRechsaldo(DbInfo dbInfo)
    {
        // Reads the Saldo column from the result of Get_RechSaldo for an invoice ID and a date,
        // with the third argument fixed at 'N'.
        return new TableDescription("GETSALDO")
        {
            SqlSelect = @"SELECT Saldo
                              FROM Get_RechSaldo (@Id, @Datum, 'N')",
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Datum", DbType.DateTime)
            }
        };
    }

    public static TableDescription GetTableBank(DbInfo dbInfo)
    {
        // Selects the VW_BANKKONTO row whose ID matches @Id and reads it into EVwBankkonto.
        return new TableDescription("GETBANKKONTO")
        {
            SqlSelect = @"SELECT *
                              FROM VW_BANKKONTO",
            SqlCondition = "WHERE ID=@Id",
            RecordType = typeof(EVwBankkonto),
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32)
            }
        };
    }

    public static TableDescription GetTableObjRech(DbInfo dbInfo)
    {
        // The WHERE and ORDER BY sit inside the select text rather than in SqlCondition and
        // SqlOrder. The inner join to VW_Objekt matches object number and @Jahr, so an object
        // billing whose object has no VW_Objekt row for that year is not loaded; @Jahr has to be
        // bound along with @Id.
        var result = new TableDescription("OBJEKTABRECHNUNG")
        {
            SqlSelect = @"SELECT
	                          OA.OBJEKT, OA.RECHNUNG, OA.BETRAG, OA.ARBEITSGRUPPE, OA.UST, 
	                          OA.Vorname, OA.Name1, OA.Name2, OA.Name3, 
	                          OA.Anrede, OA.Titel, 
	                          OA.Strasse, OA.HNR, OA.HNRTxt, 
	                          OA.PLZ, OA.Ort, OA.Staat,
                              OA.BESTELLDATUM, OA.BESTELLUNG1, OA.BESTELLUNG2, OA.BESTELLUNG3, OA.BESTELLUNG4, 
	                          O.MODUS, O.KEHRBUCH, O.MITARBEITER, O.PAUSCHALBETRAG,
	                          O.ABRECHNEN, O.SUCHCODE, O.OBJEKTTYP, O.KEHRKARTE,
	                          O.DRUCKTERMINE, O.DRUCKKEHRTERMINE, O.VEREINBARUNG, O.HK, O.Route, O.Jahr,
	                          O.GEMEINDENR, O.AKTIVIERT, O.SAMMELNR, O.PERADRESSE, O.INTERNEBEZEICHNUNG
	                          FROM ObjektAbrechnung OA
	                          JOIN VW_Objekt O ON OA.Objekt=O.Nummer AND O.Jahr=@Jahr
	                          WHERE OA.Rechnung=@Id
	                          ORDER BY OA.Objekt",
            RecordType = typeof(RecordObjektabrechnung),
            FirstFieldIndex = 0,
            DbInfo = dbInfo,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Jahr", DbType.Int16)
            }
        };

        // The object sub-record is pointed at MODUS, the first VW_Objekt column in the select
        // list.
        result.AddSubTable(new TableDescription("VWOBJEKT")
        {
            AutoGenerateChangeSql = false,
            RecordType = typeof(EVwObjekt),
            FirstFieldName = "MODUS"
        });

        result.AddDetailTable(GetTableRechPos(dbInfo));
        return result;
    }

    public static TableDescription GetTableRechPos(DbInfo dbInfo)
    {
        // Monate counts months inclusively: VonMonat 1 and BisMonat 12 give 12, and 3 to 3 gives
        // 1. The same count goes into f_GetNewPreis, which computes Summe from it together with
        // tariff type, the IsBrutto flag, prices, minimum price, quantities and surcharge. The
        // inner join to Kontoname drops positions without a matching entry and supplies Ust_Proz
        // and TaxCode. Ordering by LFDNR and then ID keeps positions with equal LFDNR in a stable
        // order.
        return new TableDescription("LEISTUNGSABRECHNUNG")
        {
            SqlSelect = @"SELECT
	                          LA.OBJEKT, LA.RECHNUNG, 
	                          LA.KONTONAME, LA.TARIFBEZ, LA.KENNZAHL, LA.TARIFTYP, LA.ISBRUTTO, LA.HLPREIS,
	                          LA.NLPREIS, LA.MINDESTPREIS, LA.ZUSCHLAG, LA.RECHNUNGSTEXT, LA.DETAILTEXT, LA.PROBE,
	                          LA.VONMONAT, LA.BISMONAT, (LA.BisMonat-LA.VonMonat+1) Monate,
	                          LA.Mitarbeiter, LA.KEHRTAG,
	                          LA.ID, LA.LFDNR, LA.STK, LA.GM, LA.EINHEITHL, LA.EINHEITNL, LA.EXTRALEISTUNG,
	                          LA.PARTEIID, LA.TARIF, LA.ANZAHL, LA.Kehrbuch,
	                          LA.EKPreis, LA.EKNEBENPREIS,
	                          f_GetNewPreis(LA.TarifTyp, LA.IsBrutto, (LA.BisMonat-LA.VonMonat+1),
	                          LA.HLPreis, LA.NLPreis, LA.MindestPreis,
	                          LA.Stk, LA.GM, LA.Anzahl, LA.Zuschlag) Summe,
                              KN.Ust_Proz, KN.TaxCode, KN.ZusatzProz, KN.RCTyp, KN.StGrundlage, KN.Verrechnungsart
	                          FROM Leistungsabrechnung LA
	                          JOIN Kontoname KN ON LA.Kontoname=KN.ID
	                          WHERE LA.Rechnung=@Rechnung AND LA.Objekt=@Objekt
                              ",
            SqlOrder = "ORDER BY LA.OBJEKT, LA.LFDNR, LA.ID",
            AutoGenerateChangeSql = false,
            RecordType = typeof(RecordLeistungsabrechnung),
            FirstFieldIndex = 0,
            DbInfo = dbInfo,
            Parameters =
            {
                new SqlParameterData("@Id", DbType.Int32),
                new SqlParameterData("@Rechnung", DbType.Int32),
                new SqlParameterData("@Objekt", DbType.String)
            }
        };
    }
}
