/*
 * Builds the TableDescription objects through which the engine reads and writes its database; each
 * bundles select, condition, order, an optional update statement and typed parameters.
 * GetTableRechnungen is the root: it selects invoices with Mahnstufe 'P' or 'E' that are marked
 * Uebernommen='J', maps mandate, customer and person columns into sub-records, and attaches
 * object-billing, balance and bank detail tables, the first carrying its own position lines.
 * Further helpers give a customer's last debtor id, the company row with its three ICO ids, and
 * the consent activation count with two insert statements for consent records.
 */
using System.Data;
using MeldaVex.DBConnection;
using QuaneNo.Base;
using QuaneNo.Records.Rechnung.EntityEnhanced;


namespace INK.Engine
{
    public class TableFactoryINK
    {
        /// <summary>
        /// Runs the procedure SETINKASSO for one invoice id with amount and costs; its fourth
        /// argument is fixed in the statement text rather than passed as a parameter.
        /// </summary>
        public const string SQL_SETINKASSO = "EXECUTE PROCEDURE SETINKASSO (@Id, @Betrag, @Spesen, 195)";
  
        public const string ALLESQL = "WHERE ((M.Mahnstufe='P' OR M.Mahnstufe='E') AND R.Firma=@Firma AND R.Uebernommen='J')";
        public const string NACHKUNDE = "WHERE ((M.Mahnstufe='P' OR M.Mahnstufe='E') AND R.Firma=@Firma AND R.Kunde>=@Vonkunde AND R.Kunde<=@Biskunde AND R.Uebernommen='J')";
        public const string NACHDATUM = "WHERE ((M.Mahnstufe='P' OR M.Mahnstufe='E') AND R.Firma=@Firma AND R.Datum>=@Vondatum AND R.Datum<=@Bisdatum AND R.Uebernommen='J')";
        public const string NACHRENR = "WHERE ((M.Mahnstufe='P' OR M.Mahnstufe='E') AND R.Firma=@Firma AND R.Rechnr>=@Vonrechnr AND R.Rechnr<=@Bisrechnr AND R.Uebernommen='J')";


        /// <summary>
        /// Looks up the ICO_DEBTOR_ID already stored for a customer of a company: among that
        /// customer's invoices with a non-null id, ORDER BY ID DESC with FIRST 1 returns the one on
        /// the highest invoice ID, so invoices 40 with id a and 75 with id b give b. No row means
        /// the customer has none yet.
        /// </summary>
        public static TableDescription GetTableDebtorId()
        {
            return new TableDescription("RECHNUNG")
            {
                SqlSelect = "SELECT FIRST 1 ICO_DEBTOR_ID FROM RECHNUNG",
                SqlCondition = "WHERE FIRMA=@Firma AND KUNDE=@Kunde AND ICO_DEBTOR_ID IS NOT NULL",
                SqlOrder = "ORDER BY ID DESC",
                Parameters =
                {
                    new SqlParameterData("@Firma", DbType.Int16),
                    new SqlParameterData("@Kunde", DbType.String, 10)
                },
            };
        }

        public static TableDescription GetTableRechnungen(DbInfo dbInfo)
        {
            // SEPAMandat is left-joined, so an invoice without a mandate still comes back with
            // empty mandate columns, while the inner joins drop any invoice lacking a dunning
            // link, customer or person; an invoice linked to several matching Mahnung rows comes
            // back once per link.
            TableDescription result = new TableDescription("RECHNUNG")
            {
                SqlSelect = @"SELECT
                              R.ID, R.JAHR, R.FIRMA, R.RECHNR, R.KUNDE,
                              R.DATUM, R.RECHNUNGART, R.BANK, R.BANKEINZUG, R.NETTOBETRAG,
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
                              R.ICO_DEBTOR_ID, R.ICO_CLAIM_ID,
                              R.ERLOES_SOLL RK_ERLOES_SOLL,
                              R.UST_SOLL RK_UST_SOLL,
                              R.ERLOES_HABEN RK_ERLOES_HABEN,
                              R.UST_HABEN RK_UST_HABEN,
                              R.RK_STORNO, R.EINGANG, R.INKASSO RK_INKASSO,
                              R.SOLL RK_SOLL, R.HABEN RK_HABEN, R.SALDO RK_SALDO, R.OFFEN,
                              R.RK_UST, R.RK_MAHNSPESEN, R.RK_VERZUGSZINSEN,
                              SP.DATUMUNTERSCHRIFT, SP.IBAN, SP.BIC,
                              K.PERSON, K.AKONTO,
                              K.RECHTEXT, K.FORMULARART, K.DETAILLIERT, 
                              K.MAHNTYP, K.RABATT, K.AUFTRAGSREFERENZ,
                              K.DRUCKRECHNUNG, K.MAHNUNG,
                              M.ID, M.Mahnstufe, P.Tel1, P.Tel2, P.Tel3, P.Email2
                              FROM VW_Rechnung R
                              LEFT JOIN SEPAMandat SP ON R.MandatID=SP.ID
                              JOIN Mahnung_Rechnung MR ON R.ID=MR.RechnungID
                              JOIN Mahnung M ON MR.MahnungID=M.ID
                              JOIN Kunde K ON R.Kunde=K.Nummer
                              JOIN Person P ON K.Person=P.ID",

                SqlCondition = "WHERE (M.Mahnstufe='P' OR M.Mahnstufe='E') AND R.Uebernommen='J' AND R.Firma=@Firma AND R.Jahr=@Jahr",
                SqlUpdate = "UPDATE Rechnung SET Rechnungart='C' WHERE ID=@Id",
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
                    new SqlParameterData("@Loadstatus",  DbType.Int16, 1),
                    new SqlParameterData("@Status", DbType.String,1),
                    new SqlParameterData("@Eibstatus",  DbType.Int16),
                    new SqlParameterData("@Vondatum", DbType.DateTime),
                    new SqlParameterData("@Bisdatum", DbType.DateTime),
                    new SqlParameterData("@Vonrechnr",  DbType.Int32),
                    new SqlParameterData("@Bisrechnr",  DbType.Int32),
                    new SqlParameterData("@Vonkunde",  DbType.String, 10),
                    new SqlParameterData("@Biskunde",  DbType.String, 10)
                }
            };
            // Each FirstFieldName equals the first column of that table's block in the select list
            // (SP.DATUMUNTERSCHRIFT, K.PERSON, P.Tel1); keep them in step when the column list
            // changes.
            result.AddSubTable(new TableDescription("SEPAMandat")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(ESepamandat),
                FirstFieldName = "DATUMUNTERSCHRIFT"
            });
            result.AddSubTable(new TableDescription("KUNDE")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(ERKunde),
                FirstFieldName = "PERSON"
            });
            result.AddSubTable(new TableDescription("PERSON")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(EPerson),
                FirstFieldName = "TEL1"
            });
            // Detail tables per invoice row: object billing, which holds its own position lines,
            // then the balance and the bank account.
            result.AddDetailTable(GetTableObjRech(dbInfo));
            result.AddDetailTable(GetTableRechsaldo(dbInfo));
            result.AddDetailTable(GetTableBank(dbInfo));
            return result;
        }

        public static TableDescription GetTableRechsaldo(DbInfo dbInfo)
        {
            return new TableDescription("GETSALDO")
            {
                SqlSelect = @"SELECT Saldo
                              FROM Get_RechSaldo (@Id, @Datum, 'N')",
                Parameters =
                {
                    new SqlParameterData("@Id",DbType.Int32),
                    new SqlParameterData("@Datum",DbType.DateTime),
                },
            };
        }              

        public static TableDescription GetTableBank(DbInfo dbInfo)
        {
            return new TableDescription("GETBANKKONTO")
            {
                SqlSelect = @"SELECT *
                              FROM VW_BANKKONTO",
                SqlCondition = "WHERE ID=@Id",
                RecordType = typeof(EVwBankkonto),
                Parameters =
                {
                    new SqlParameterData("@Id",DbType.Int32),
                },
            };
        }

        /// <summary>
        /// The select has no condition of its own, and its inner joins to Person, Adresse and Ort
        /// leave out any company missing one of them. The update writes only the three ICO ids,
        /// each up to 64 characters, and finds the row by Bezeichnung, whose parameter is declared
        /// Int16.
        /// </summary>
        public static TableDescription GetTableFirma()
        {
            return new TableDescription("Firma")
            {
                SqlSelect = @"SELECT F.Bezeichnung, F.DVRNR, F.UIDNR, F.CreditorID, F.BetriebNr, F.HDBUSER, F.HDBPASSWORT,
                             F.ICO_CUSTOMER_ID, F.ICO_ORGANIZATION_ID, F.ICO_PARTNER_ID,
                             F.EIBLieferID, F.SteuerNr, F.Frei1, F.Frei2, F.Frei3, F.Frei4, F.Frei5,
                             P.Anrede, P.Titel, P.Vorname, P.Name1, P.Name2, P.Name3,
                             A.Strasse, P.Hnr, P.Hnrtxt, Ort.PLZ, Ort.Ort, Ort.Vorwahl, Ort.Staat, Ort.Bezirk, Ort.ID Ortid,
                             P.ID, P.Tel1, P.Tel2, P.Tel3, P.Fax, P.EMail, P.Www
                             FROM Firma F
                             JOIN Person P ON F.Person=P.ID
                             JOIN Adresse A ON P.Adresse=A.ID
                             JOIN Ort ON A.Ort=Ort.ID",
                SqlUpdate = @"UPDATE Firma SET ICO_CUSTOMER_ID=@Ico_customer_id,
                              ICO_ORGANIZATION_ID=@Ico_organization_id, ICO_PARTNER_ID=@Ico_partner_id
                              WHERE Bezeichnung=@Bezeichnung",
                Parameters =
                {
                    new SqlParameterData("@Ico_customer_id",DbType.String, 64),
                    new SqlParameterData("@Ico_organization_id",DbType.String, 64),
                    new SqlParameterData("@Ico_partner_id",DbType.String, 64),
                    new SqlParameterData("@Bezeichnung",DbType.Int16),
                },
            };
        }

        public static TableDescription GetTableObjRech(DbInfo dbInfo)
        {
            TableDescription result = new TableDescription("OBJEKTABRECHNUNG")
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
                    new SqlParameterData("@Jahr", DbType.Int16),
                }
            };
            result.AddSubTable(new TableDescription("VWOBJEKT")
            {
                AutoGenerateChangeSql = false,
                RecordType = typeof(EVwObjekt),
                FirstFieldName = "MODUS"
            });
            result.AddDetailTable(GetTableRechPos(dbInfo));
            return result;
        }

        /// <summary>
        /// Reads the position lines for one invoice and object. Monate counts both end months, so
        /// VonMonat 3 and BisMonat 5 give 5-3+1=3, and that same count goes into f_GetNewPreis with
        /// tariff type, gross flag, prices, quantities and surcharge to give Summe. A line without
        /// a matching Kontoname row is dropped by the inner join.
        /// </summary>
        public static TableDescription GetTableRechPos(DbInfo dbInfo)
        {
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
                    new SqlParameterData("@Objekt", DbType.String),
                }
            };
        }

        #region ICO Consent Management

        /// <summary>
        /// Inserts one activation per company with a timestamp, partner id, the three version tags,
        /// seven consent flags and the user name: fourteen parameters in column order.
        /// </summary>
        public const string INSERT_CONSENT_ACTIVATION = @"INSERT INTO CONSENT_ACTIVATION
                                            (TIMESTAMPUTC, FIRMA, PARTNERID, CONSENTTEXTVERSION, AGBVERSION, DSEVERSION,
                                            TRANSFERCONSENT, DEBTORAUTH, GENERALWARRANTY, AGBACCEPT, DSEACKNOWLEDGE,
                                            ENRICHMENTNOTICE, MARKETINGOPTIN, USERNAME)
                                        VALUES
                                            (@ts, @firma, @pid, @ctv, @agb, @dse, @tc, @da, @gw, @aa, @dsa, @en, @mo, @usr)";

        /// <summary>
        /// Inserts one log row per checkbox with its claim id and DEFAULTSINCE; STATE is the
        /// literal 1, so every row written through this statement records a checked box.
        /// </summary>
        public const string INSERT_CONSENT_LOG = @"INSERT INTO CONSENT_LOG
                                                 (TIMESTAMPUTC, CHECKBOXID, STATE, CLAIMID, PARTNERID, CONSENTTEXTVERSION, DEFAULTSINCE, USERNAME)
                                                VALUES
                                                 (@ts, @cb, 1, @claim, @pid, @ctv, @ds, @usr)";

        /// <summary>
        /// Counts the company's activations that have all six required flags set and match the
        /// current version tags, so a row with ENRICHMENTNOTICE=0 or an older AGBVERSION adds
        /// nothing; any count above zero means a matching activation exists. MARKETINGOPTIN is not
        /// tested. Unlike the other descriptions here, the parameters already carry their values.
        /// </summary>
        public static TableDescription GetTableConsent_Activation(short firma)
        {
            return new TableDescription("CONSENT_ACTIVATION")
            {
                SqlSelect = "SELECT COUNT(*) FROM CONSENT_ACTIVATION",
                SqlCondition = @"WHERE FIRMA=@firma
                                AND TRANSFERCONSENT=1 AND DEBTORAUTH=1 AND GENERALWARRANTY=1
                                AND AGBACCEPT=1 AND DSEACKNOWLEDGE=1 AND ENRICHMENTNOTICE=1
                                AND CONSENTTEXTVERSION=@ctv AND AGBVERSION=@agb AND DSEVERSION=@dse",
                Parameters =
                {
                    new SqlParameterData("@firma", DbType.Int16, 0, firma),
                    new SqlParameterData("@ctv", DbType.String, ConsentDefinitions.ConsentTextVersion),
                    new SqlParameterData("@agb", DbType.String, ConsentDefinitions.AgbVersion),
                    new SqlParameterData("@dse", DbType.String, ConsentDefinitions.DseVersion),
                }
            };
        }

        #endregion
    }
}
