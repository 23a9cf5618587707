namespace INK.Engine
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using QuaneNo.Base;
    using QuaneNo.Records;
    using QuaneNo.Records.Rechnung.EntityEnhanced;

    /// <summary>
    /// Maps invoice, company and customer data (RecordRechnung, RecordFirma) onto INK DTOs. Pure functions; no DB.
    /// </summary>
    internal static class InkMapper
    {
        // Legal form detection: legal-form tokens as whole words in the customer names (Kundename1/2/3).
        private static readonly Regex RechtsformRegex = new Regex(
            @"(?<![\p{L}\d])(G\.?\s?m\.?\s?b\.?\s?H\.?|Ges\.?\s?m\.?\s?b\.?\s?H\.?|Gesellschaft\s+m\.?\s?b\.?\s?H\.?|AG|KG|OG|OHG|KEG|OEG|SE|e\.\s?U\.?|e\.\s?Gen\.?|eGen|Ltd\.?|Inc\.?)(?![\p{L}\d])",
            RegexOptions.CultureInvariant);

        #region Decisions

        /// <summary>
        /// Company: UID present, salutation starting with "Firma", or a legal-form token in the customer names.
        /// </summary>
        public static bool IsCompany(RecordRechnung r)
        {
            // A UID alone marks a company, whatever the names say.
            if (!string.IsNullOrWhiteSpace(r.Uidnr)) return true;
            if (r.Kundeanrede?.Trim().StartsWith("Firma", StringComparison.OrdinalIgnoreCase) == true) return true;
            // Whole-word match with case: "AG" in "Bauer AG" matches, but "Ag" or "HAGEN" do not.
            return RechtsformRegex.IsMatch(JoinNames(r));
        }

        #endregion

        #region Mapping functions

        /// <summary>
        /// Payment status of the invoice: invoice amount, paid part (invoice amount plus fees minus the open amount,
        /// not below 0), fees, and the receipt date if anything was paid.
        /// </summary>
        public static InkZahlungsstand GetZahlungsstand(RecordRechnung r)
        {
            decimal? rechnungsbetrag = Money(r.Rechnungsbetrag);
            decimal spesen = Money(r.GesamtSpesen) ?? 0;
            decimal bezahlt = 0;
            // With no invoice amount or no open amount, paid stays 0.
            if (rechnungsbetrag != null && r.Offen != null)
                bezahlt = Math.Max(0, (rechnungsbetrag.Value + spesen) - Math.Round((decimal)r.Offen.Value, 2));
            // The receipt date is passed only if something was paid.
            return new InkZahlungsstand(rechnungsbetrag, bezahlt, spesen, (bezahlt > 0) ? r.Eingang : null);
        }

        public static CustomerRequest BuildCustomer(RecordFirma f, IInkStamm stamm)
        {
            return new CustomerRequest
            {
                Name = FirmaDisplayName(f),
                Email = NullIfEmpty(f.Email),
                Phone = NullIfEmpty(f.Telefon),
                PartnerId = NullIfEmpty(f.Ico_partner_id),
                Uid = NullIfEmpty(f.Uidnr),
                PartnerClientReference = stamm.SerialKey,
                Address = new InkAddress
                {
                    Street = NullIfEmpty(f.StrAdresse) ?? "",
                    Zip = (f.Plz ?? "").Trim(),
                    City = (f.Ort ?? "").Trim(),
                    Country = MapCountry(f.Staat),
                },
            };
        }

        /// <summary>Debtor from the invoice's customer data: company or private person, bank details,
        /// address and contact channels.</summary>
        public static DebtorRequest BuildDebtor(RecordRechnung r)
        {
            bool company = IsCompany(r);
            DebtorRequest d = new DebtorRequest
            {
                ActingAs = company ? "company" : "person",
                DebtorType = company ? "unprotocolled_company" : "privateperson",
                Iban = NullIfEmpty(r.Sepamandat?.Iban) ?? NullIfEmpty(r.Kundeiban),
                Bic = NullIfEmpty(r.Sepamandat?.Bic),
                Addresses = new System.Collections.Generic.List<InkAddress> { BuildAddress(r) },
                PartnerClientReference = NullIfEmpty(r.Kunde),
            };

            if (company)
            {
                d.Company = BuildCompany(r);
            }
            else
            {
                // First name from Kundevorname, last name from the joined customer names;
                // without customer names the first name becomes the last name.
                string vorname = (r.Kundevorname ?? "").Trim();
                string nachname = JoinNames(r);
                // With no name fields, "Anna" becomes the last name and the first name is empty.
                if (nachname.Length == 0) { nachname = vorname; vorname = ""; }
                d.Person = new InkPerson
                {
                    Salutation = MapSalutation(r.Kundeanrede),
                    FirstName = vorname,
                    LastName = nachname,
                };
            }

            var channels = new System.Collections.Generic.List<InkCommunicationChannel>();
            // Order counts: the first email and the first phone become primary.
            AddChannel(channels, "email", r.Kundeemail);
            AddChannel(channels, "email", r.XPerson?.Email2);
            AddChannel(channels, "phone", r.XPerson?.Tel1);
            AddChannel(channels, "phone", r.XPerson?.Tel2);
            AddChannel(channels, "phone", r.XPerson?.Tel3);
            // No channels means null, not an empty list.
            if (channels.Count > 0) d.CommunicationChannels = channels;
            return d;
        }

        /// <summary>PATCH for an existing debtor: sets the partner reference and, for a company with UID,
        /// switches it to an unprotocolled company with company data.</summary>
        public static DebtorPatchRequest BuildDebtorPatch(RecordRechnung r)
        {
            DebtorPatchRequest p = new DebtorPatchRequest
            {
                PartnerClientReference = NullIfEmpty(r.Kunde),
            };
            // Unlike IsCompany, the patch requires a UID; a company recognized only by salutation
            // or legal form is not switched.
            if (IsCompany(r) && !string.IsNullOrWhiteSpace(r.Uidnr))
            {
                p.ActingAs = "company";
                p.DebtorType = "unprotocolled_company";
                p.Company = BuildCompany(r);
            }
            return p;
        }

        public static ClaimRequest BuildClaim(string debtorId, string customerId = null)
        {
            return new ClaimRequest
            {
                DebtorId = debtorId,
                CustomerId = NullIfEmpty(customerId),
            };
        }

        /// <summary>
        /// Invoice data for the upload: number, amounts, payment status (only if partly paid),
        /// dates, issuer, recipient and subject.
        /// </summary>
        public static InvoiceUpload BuildInvoice(RecordRechnung r, RecordFirma f = null)
        {
            InkZahlungsstand zahlung = GetZahlungsstand(r);
            // Known only for partial payment: fully paid or unpaid invoices send no paid amount or
            // payment date.
            bool zahlungBekannt = zahlung.Rechnungsbetrag != null && zahlung.Bezahlt > 0
                && zahlung.Bezahlt < zahlung.Rechnungsbetrag;
            return new InvoiceUpload
            {
                InvoiceNumber = NullIfEmpty(r.Renr) ?? r.Rechnr?.ToString(),
                TotalAmount = zahlung.Rechnungsbetrag,
                InvoiceAmountNet = Money(r.Nettobetrag),
                CreditorReminderFeesIncurred = (zahlung.OffeneSpesen > 0) ? (decimal?)zahlung.OffeneSpesen : null,
                AmountPaid = zahlungBekannt ? (decimal?)zahlung.Bezahlt : null,
                LastPaymentDate = zahlungBekannt ? zahlung.LetzteZahlung : null,
                IssueDate = r.Datum,
                MaturityDate = r.Faellig,
                InvoiceIssuer = (f != null) ? FirmaDisplayName(f) : null,
                InvoiceRecipient = NullIfEmpty(JoinNames(r)),
                Subject = NullIfEmpty(r.Text),
            };
        }

        private static InkCompany BuildCompany(RecordRechnung r)
        {
            return new InkCompany
            {
                CompanyName = (JoinNames(r).Length > 0) ? JoinNames(r) : ((r.Kundevorname ?? "").Trim()),
                Uid = NullIfEmpty(r.Uidnr),
                NotProtocolled = true,
            };
        }

        /// <summary>Adds a contact channel unless it is empty or already present; the first channel
        /// of each type is marked primary.</summary>
        private static void AddChannel(System.Collections.Generic.List<InkCommunicationChannel> channels, string type, string value)
        {
            string wert = NullIfEmpty(value);
            if (wert == null) return;
            // Duplicates are checked per type, ignoring case, after trimming.
            if (channels.Any(c => c.Type == type && string.Equals(c.Value, wert, StringComparison.OrdinalIgnoreCase)))
                return;
            // Primary only when no channel of the same type exists yet.
            channels.Add(new InkCommunicationChannel { Type = type, Value = wert, IsPrimary = channels.All(c => c.Type != type) });
        }

        private static InkAddress BuildAddress(RecordRechnung r)
        {
            return new InkAddress
            {
                Street = NullIfEmpty(r.KundeStrAdresse) ?? "",
                Zip = (r.Kundeplz ?? "").Trim(),
                City = (r.Kundeort ?? "").Trim(),
                Country = MapCountry(r.Kundestaat),
                IsPrimary = true,   // explicit main address
            };
        }

        private static string JoinNames(RecordRechnung r)
        {
            // Blank parts are skipped, so "Meier", null, "KG" gives "Meier KG".
            return string.Join(" ", new[] { r.Kundename1, r.Kundename2, r.Kundename3 }
                .Where(s => !string.IsNullOrWhiteSpace(s))).Trim();
        }

        private static string MapCountry(string staat)
        {
            string code = InkHelper.ConvertCountryCode((staat ?? "").Trim());
            if (!string.IsNullOrWhiteSpace(code))
                return code;
            // Blank or missing country defaults to Austria.
            return "AT";
        }

        private static string MapSalutation(string anrede)
        {
            if (string.IsNullOrWhiteSpace(anrede)) return null;
            string a = anrede.Trim();
            // Prefix check only: "Herrn" maps to "mr", while "Firma" or "Familie" gives null.
            if (a.StartsWith("Herr", StringComparison.OrdinalIgnoreCase)) return "mr";
            if (a.StartsWith("Frau", StringComparison.OrdinalIgnoreCase)) return "mrs";
            return null;
        }

        private static decimal? Money(double? v)
        {
            // Casting a double to decimal throws OverflowException for NaN, infinity or values too
            // large.
            return v.HasValue ? (decimal?)Math.Round((decimal)v.Value, 2) : null;
        }

        private static string NullIfEmpty(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? null : s.Trim();
        }

        private static string FirmaDisplayName(RecordFirma f)
        {
            // Falls back to "Firma " plus Bezeichnung; a null Bezeichnung gives just "Firma ".
            return NullIfEmpty(f.Titelname) ?? ("Firma " + f.Bezeichnung);
        }

        #endregion
    }
}
