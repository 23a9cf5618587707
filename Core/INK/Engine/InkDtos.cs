/*
 * Defines the JSON request and response shapes exchanged with the INK API, with JsonPropertyName
 * attributes mapping the PascalCase properties to the API's snake_case names. InkMapper fills
 * DebtorRequest, DebtorPatchRequest, InkAddress, ClaimRequest and InvoiceUpload from invoice
 * records. InkResult<T> wraps the outcome of a call as either data or an error message, each with
 * a status code. InvoiceUpload is a plain field container without JSON names, while
 * InvoiceManualRequest carries the same invoice values with dates as text.
 */
namespace INK.Engine
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json.Serialization;

    // Request- und Response-Typen für die INK-API.

    /// <summary>
    /// Schuldner-Datensatz für die INK-API.
    /// </summary>
    internal sealed class DebtorRequest
    {
        [JsonPropertyName("customer_id")]
        public string CustomerId { get; set; }

        /// <summary>
        /// Defaults to an empty string rather than null; InkMapper always sets it from IsCompany.
        /// </summary>
        [JsonPropertyName("acting_as")]
        public string ActingAs { get; set; } = "";   // 'company' | 'person'

        [JsonPropertyName("debtor_type")]
        public string DebtorType { get; set; } = "";  // 'privateperson' | 'unprotocolled_company'

        /// <summary>
        /// InkMapper takes the IBAN from the SEPA mandate first and falls back to the customer
        /// IBAN; the BIC comes only from the mandate.
        /// </summary>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }

        [JsonPropertyName("bic")]
        public string Bic { get; set; }

        /// <summary>
        /// Only one of Person and Company is filled, depending on whether the debtor counts as a
        /// company.
        /// </summary>
        [JsonPropertyName("person")]
        public InkPerson Person { get; set; }

        [JsonPropertyName("company")]
        public InkCompany Company { get; set; }

        /// <summary>
        /// InkMapper puts exactly one address here, marked primary.
        /// </summary>
        [JsonPropertyName("addresses")]
        public List<InkAddress> Addresses { get; set; }

        /// <summary>
        /// Stays null when the invoice has no email or phone value, instead of holding an empty
        /// list.
        /// </summary>
        [JsonPropertyName("communication_channels")]
        public List<InkCommunicationChannel> CommunicationChannels { get; set; }

        /// <summary>
        /// Holds the trimmed customer number, or null when it is blank.
        /// </summary>
        [JsonPropertyName("partner_client_reference")]
        public string PartnerClientReference { get; set; }
    }

    /// <summary>
    /// Teilaktualisierung eines angelegten Schuldners (PATCH): Partner-Referenz und,
    /// bei Unternehmen, acting_as, debtor_type und Firmendaten.
    /// </summary>
    internal sealed class DebtorPatchRequest
    {
        /// <summary>
        /// All members start null; InkMapper always sets the partner reference, and sets acting_as,
        /// debtor_type and company only for a company with a UID.
        /// </summary>
        [JsonPropertyName("acting_as")]
        public string ActingAs { get; set; }

        [JsonPropertyName("debtor_type")]
        public string DebtorType { get; set; }

        [JsonPropertyName("company")]
        public InkCompany Company { get; set; }

        [JsonPropertyName("partner_client_reference")]
        public string PartnerClientReference { get; set; }
    }

    /// <summary>
    /// Anschrift. is_primary wird bei der Schuldneranlage explizit gesetzt.
    /// </summary>
    internal sealed class InkAddress
    {
        /// <summary>
        /// Nullable so the flag can stay unset; debtor addresses set it to true, while the customer
        /// address from BuildCustomer leaves it null.
        /// </summary>
        [JsonPropertyName("is_primary")]
        public bool? IsPrimary { get; set; }

        [JsonPropertyName("street")]
        public string Street { get; set; } = "";

        [JsonPropertyName("zip")]
        public string Zip { get; set; } = "";

        [JsonPropertyName("city")]
        public string City { get; set; } = "";

        [JsonPropertyName("country")]
        public string Country { get; set; } = "";   // Länderkürzel, z.B. "AT"
    }

    /// <summary>
    /// Auftrag zu einem Schuldner.
    /// </summary>
    internal sealed class ClaimRequest
    {
        [JsonPropertyName("debtor_id")]
        public string DebtorId { get; set; }

        /// <summary>
        /// Null when no customer id is given or it is blank, since BuildClaim passes it through
        /// NullIfEmpty.
        /// </summary>
        [JsonPropertyName("customer_id")]
        public string CustomerId { get; set; }
    }

    /// <summary>
    /// Rechnungsdaten für den Upload zu einem Auftrag.
    /// </summary>
    internal sealed class InvoiceUpload
    {
        /// <summary>
        /// Taken from Renr, falling back to the numeric Rechnr as text when Renr is blank.
        /// </summary>
        public string InvoiceNumber;
        public decimal? TotalAmount;     // Rechnungsbetrag
        public DateTime? MaturityDate;
        public DateTime? IssueDate;
        public string InvoiceIssuer;
        public string InvoiceRecipient;
        public string Subject;

        // Zahlungsstand:
        public decimal? InvoiceAmountNet; // Nettobetrag
        /// <summary>
        /// Null when the fees are zero.
        /// </summary>
        public decimal? CreditorReminderFeesIncurred; // offene Spesen; sonst leer
        /// <summary>
        /// Set only for a partial payment: an invoice of 100 with fees 5 and an open amount of 45
        /// gives paid 100 + 5 - 45 = 60, which lies between 0 and 100, so AmountPaid is 60; unpaid
        /// or fully paid invoices leave it null.
        /// </summary>
        public decimal? AmountPaid;     // bereits bezahlter Teil
        /// <summary>
        /// Set from the receipt date only together with AmountPaid, so it is null whenever
        /// AmountPaid is.
        /// </summary>
        public DateTime? LastPaymentDate;  // letzte Zahlung
    }

    /// <summary>
    /// Rechnungsdaten im Modus manual.
    /// </summary>
    internal sealed class InvoiceManualRequest
    {
        [JsonPropertyName("invoice_number")]
        public string InvoiceNumber { get; set; }

        [JsonPropertyName("invoice_issuer")]
        public string InvoiceIssuer { get; set; }

        [JsonPropertyName("invoice_recipient")]
        public string InvoiceRecipient { get; set; }

        [JsonPropertyName("subject")]
        public string Subject { get; set; }

        [JsonPropertyName("invoice_amount_net")]
        public decimal? InvoiceAmountNet { get; set; }

        [JsonPropertyName("invoice_amount_gross")]
        public decimal? InvoiceAmountGross { get; set; }

        /// <summary>
        /// Dates are strings here, so the DateTime values of InvoiceUpload must be formatted before
        /// they go into this request.
        /// </summary>
        [JsonPropertyName("invoice_issue_date")]
        public string InvoiceIssueDate { get; set; }

        [JsonPropertyName("invoice_due_date")]
        public string InvoiceDueDate { get; set; }

        [JsonPropertyName("creditor_reminder_fees_incurred")]
        public decimal? CreditorReminderFeesIncurred { get; set; }

        [JsonPropertyName("amount_paid")]
        public decimal? AmountPaid { get; set; }

        [JsonPropertyName("last_payment_date")]
        public string LastPaymentDate { get; set; }
    }

    /// <summary>
    /// Antwort mit der ID eines Schuldners.
    /// </summary>
    internal sealed class DebtorResponse
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// Antwort mit der ID eines Dokuments.
    /// </summary>
    internal sealed class DocumentResponse
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// Ergebnis eines API-Aufrufs: Daten bei Erfolg, sonst Fehlermeldung; jeweils mit Statuscode.
    /// </summary>
    internal sealed class InkResult<T> where T : class
    {
        /// <summary>
        /// The properties are init-only, so a result cannot change after Ok or Fail builds it.
        /// </summary>
        public bool Success { get; init; }

        public T Data { get; init; }

        public string ErrorMessage { get; init; }

        public int StatusCode { get; init; }

        /// <summary>
        /// Leaves ErrorMessage null; callers check Success before reading Data.
        /// </summary>
        public static InkResult<T> Ok(T data, int status)
        {
            return new InkResult<T> { Success = true, Data = data, StatusCode = status };
        }

        /// <summary>
        /// Leaves Data null; the status defaults to 0 when the caller passes no status code.
        /// </summary>
        public static InkResult<T> Fail(string message, int status = 0)
        {
            return new InkResult<T> { Success = false, ErrorMessage = message, StatusCode = status };
        }
    }
}
