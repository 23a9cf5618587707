/*
 * Keeps the fixed consent data in one place: ConsentDefinitions holds version tags, a partner id,
 * checkbox identifiers, two links and two German info texts, and ConsentTexts holds the German
 * statements a user confirms. The three version tags are also bound into the activation query in
 * TableFactoryINK, so a stored activation counts only while the versions it recorded equal these
 * constants.
 */
namespace INK.Engine
{
    public static class ConsentDefinitions
    {
        /// <summary>
        /// Changing ConsentTextVersion, AgbVersion or DseVersion makes every row written under the
        /// old tags fail the query from GetTableConsent_Activation, which then counts zero until an
        /// activation with the new tags is stored.
        /// </summary>
        public const string ConsentTextVersion = "DE_v1.1_2026-06-09";
        public const string AgbVersion = "AGB_v260325";
        public const string DseVersion = "DSE_v2.2_2026";
        public const string PartnerId = "PARTNER_ID_PLACEHOLDER";

        /// <summary>
        /// Checkbox identifiers; the consent log insert stores one per row in CHECKBOXID, and
        /// IDataStoreConsent.WriteWarranty receives one as checkboxId.
        /// </summary>
        public const string CbTransferConsent = "CB_TRANSFER_CONSENT";
        public const string CbDebtorAuth = "CB_DEBTOR_AUTH";
        public const string CbGeneralWarranty = "CB_GENERAL_WARRANTY";
        public const string CbAgbAccept = "CB_AGB_ACCEPT";
        public const string CbDseAcknowledge = "CB_DSE_ACKNOWLEDGE";
        public const string CbEnrichmentNotice = "CB_ENRICHMENT_NOTICE";
        /// <summary>
        /// Marketing opt-in is the one flag of the activation insert that the activation count does
        /// not require to be 1, so declining it does not block activation.
        /// </summary>
        public const string CbMarketingOptIn = "CB_MARKETING_OPT_IN";
        /// <summary>
        /// Neither of these two has a column in INSERT_CONSENT_ACTIVATION.
        /// </summary>
        public const string CbCaseWarranty = "CB_CASE_WARRANTY";
        public const string CbBulkWarranty = "CB_BULK_WARRANTY";

        public const string UrlDatenschutz = "https://www.incaseof.law/de/datenschutzerklaerung";
        public const string UrlAgb = "https://www.incaseof.law/de/agb";

        /// <summary>
        /// German notice naming the customer and claim data that are transmitted and the GDPR legal
        /// bases; the \r\n\r\n pairs split it into paragraphs.
        /// </summary>
        public const string ActivationInfoText =
            "Durch Aktivierung dieser Funktion werden Ihre Kunden- und Forderungsdaten (Name, Adresse, UID-Nummer, Forderungshöhe, " +
            "Schuldnerdaten sowie weitere fallrelevante Informationen) über eine gesicherte API-Schnittstelle an incaseof.law GmbH, " +
            "Rathausstraße 21/13, 1010 Wien, übermittelt.\r\n\r\n" +
            "incaseof.law verarbeitet diese Daten zur Erbringung von Forderungsmanagement-Dienstleistungen (außergerichtliches Inkasso, " +
            "Mahnklagen, Exekutionsanträge) in Ihrem Auftrag.\r\n\r\n" +
            "Rechtsgrundlage: Art. 6 Abs. 1 lit. b DSGVO (Vertragserfüllung) und/oder Ihre nachfolgende Einwilligung gemäß Art. 6 Abs. 1 lit. a DSGVO.";

        /// <summary>
        /// German notice that a transfer repeats the general warranty that a claim is due,
        /// undisputed and in default.
        /// </summary>
        public const string WarrantyInfoText =
            "Mit der Übertragung bestätigen Sie, dass die Forderung fällig und unbestritten ist und sich der Schuldner in Zahlungsverzug befindet " +
            "(Wiederholung der Generalzusicherung gemäß AGB I.2a).";
    }

    /// <summary>
    /// German statement texts, each named after a Cb identifier of ConsentDefinitions with the
    /// prefix dropped.
    /// </summary>
    public static class ConsentTexts
    {
        public const string TransferConsent =
            "Ich stimme der Übermittlung meiner Kunden- und Forderungsdaten an incaseof.law GmbH zu den in der Datenschutzerklärung genannten Zwecken zu.";

        public const string DebtorAuth =
            "Ich bestätige, dass ich berechtigt bin, die Daten der in den Forderungen genannten Schuldner zu übermitteln, und dass hierfür eine geeignete Rechtsgrundlage besteht " +
            "(insbesondere Art. 6 Abs. 1 lit. f DSGVO – berechtigtes Interesse an Forderungsdurchsetzung).";

        public const string GeneralWarranty =
            "Ich sichere zu, dass ich incaseof.law ausschließlich Forderungen übergeben werde, die fällig, unbestritten, vollständig und im Verzug sind. " +
            "Ich bin verantwortlich für die Richtigkeit dieser Angaben pro Einzelfall.";

        public const string AgbAccept =
            "Ich akzeptiere die Allgemeinen Geschäftsbedingungen von incaseof.law.";

        public const string DseAcknowledge =
            "Ich habe die Datenschutzerklärung von incaseof.law zur Kenntnis genommen.";

        public const string EnrichmentNotice =
            "Ich nehme zur Kenntnis, dass incaseof.law zur Datenanreicherung (Bonitätsprüfung, Adressermittlung, Zustellungsermittlung) externe Datenbanken " +
            "(insbesondere CRIF GmbH, Behörden, z. B. Zentrales Melderegister) abfragen wird.";

        public const string MarketingOptIn =
            "Ich möchte Marketing-Kommunikation (Newsletter, Produktneuheiten) von incaseof.law erhalten.";

        /// <summary>
        /// CaseWarranty covers the one claim shown above it, while BulkWarranty below covers all
        /// listed claims at once.
        /// </summary>
        public const string CaseWarranty =
            "Ich bestätige, dass die oben angegebene Forderung fällig, unbestritten und vollständig ist und dass sich der Schuldner in Zahlungsverzug befindet.";

        public const string BulkWarranty =
            "Ich bestätige für alle oben aufgeführten Forderungen, dass diese fällig, unbestritten und vollständig sind und sich der jeweilige Schuldner in Zahlungsverzug befindet.";
    }
}
