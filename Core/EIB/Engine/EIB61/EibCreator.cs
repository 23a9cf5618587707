/*
 * Turns one RecordRechnung into an EbInvoice. Company, date, order reference, bank account and
 * lines are fetched and checked first through EibPosition, so a missing value throws before the
 * invoice object is built. Then the header, one item list per billed object, the tax summary, the
 * totals and the payment conditions are filled in. The result is returned as IEibInvoiceTypes for
 * serialising.
 */
using EIB.Engine.Interfaces;
using EIB.Properties;
using QuaneNo.Records;
using QuaneNo.Records.Rechnung.EntityEnhanced;

namespace EIB.Engine.EIB61;

/// <summary>
/// Builds the ebInterface 6.1 invoice (Austria) for the e-invoice portal. A missing required field
/// throws with the program's text (ERR_06 with the field's name), which EibMaker stores on the
/// invoice.
/// </summary>
public static class EibCreator
{
	public static IEibInvoiceTypes CreateEibFile(string groupName, RecordRechnung rechnung, IEibStamm eibStamm)
	{
		RecordFirma firma = EibPosition.GetFirma(rechnung, eibStamm);
		// Without an invoice date the build stops with ERR_06 naming FS_05. The date is also the
		// fallback for the delivery date and the due date.
		var datum = rechnung.Datum ?? throw new InvalidDataException(string.Format(Resources.ERR_06, Resources.FS_05));
		var auftrag = EibPosition.Required(rechnung.Auftragsreferenz, Resources.FS_01);
		var konto = EibPosition.GetBankkonto(rechnung);
		var positionen = EibPosition.GetPositionen(rechnung, eibStamm);
		var bestellung = EibHelper.IsOrderNumber(auftrag);
		// Example: group "G1" and invoice number "R/17" give "G1_R_17", which serves as LfdNr and,
		// with ".xml" added, as the file name. No company counter is consumed here.
		var lfdNr = EibPosition.SafeFileName(groupName + "_" + rechnung.Renr);

		var invoice = new EbInvoice
		{
			FileName = lfdNr + ".xml",
			LfdNr = lfdNr,
			GeneratingSystem = (Resources.PR_WINCHIM + " " + eibStamm.Version).Trim(),
			DocumentTitle = Resources.RE_01 + " " + rechnung.Renr,
			InvoiceNumber = rechnung.Renr,
			InvoiceDate = datum,
			Delivery = new EbDelivery { Date = rechnung.Lieferdatum ?? datum },
			Biller = new EbBiller
			{
				VATIdentificationNumber = EibPosition.Required(firma.Uidnr, Resources.FS_03),
				InvoiceRecipientsBillerID = EibPosition.Required(firma.EibLieferid, Resources.FS_02),
				Address = Address(firma.Titelname, firma.StrAdresse, firma.Ort, firma.Plz, firma.Staat, firma.Email),
			},
			InvoiceRecipient = new EbRecipient
			{
				VATIdentificationNumber = EibPosition.FirstText(rechnung.Uidnr, "00000000"),
				BillersInvoiceRecipientID = rechnung.Kunde,
				OrderReference = new EbOrderReference { OrderID = auftrag },
				Address = Address(rechnung.KundeTitelname, rechnung.KundeStrAdresse, rechnung.Kundeort, rechnung.Kundeplz, rechnung.Kundestaat, rechnung.Kundeemail),
			},
			Details = new EbDetails(),
			PaymentMethod = new EbPaymentMethod
			{
				UniversalBankTransaction = new EbBankTransaction
				{
					BeneficiaryAccount = new EbAccount
					{
						BIC = konto?.Swift,
						IBAN = EibPosition.Required(konto?.Iban?.Replace(" ", ""), Resources.FS_04),
						BankAccountOwner = firma.Titelname,
					},
					PaymentReference = rechnung.Zahlungsreferenz,
				},
			},
		};
		// Lines are grouped by their object record, giving one ItemList per object with a header
		// built from its name and address. Groups come in the order their objects first appear.
		foreach (var gruppe in positionen.GroupBy(p => p.Objekt))
		{
			var liste = new EbItemList { HeaderDescription = string.Format(Resources.RE_02, gruppe.Key.Objekt, gruppe.Key.Anschrift) };
			liste.ListLineItem.AddRange(gruppe.Select(p => new EbLineItem
			{
				PositionNumber = p.Nr,
				Description = p.Text,
				Quantity = new EbQuantity { Value = 1 },
				UnitPrice = p.Netto,
				InvoiceRecipientsOrderReference = bestellung ? new EbOrderReference { OrderID = auftrag, OrderPositionNumber = p.Nr.ToString() } : null,
				TaxItem = new EbTaxItem { TaxableAmount = p.Netto, TaxPercent = new EbTaxPercent { TaxCategoryCode = p.Code, Value = p.Prozent }, TaxAmount = p.Steuer },
				LineItemAmount = p.Netto,
			}));
			invoice.Details.ItemList.Add(liste);
		}
		// Builds one TaxItem per distinct pair of rate and category. Example: 100 net at 20 with
		// tax 20 and 50 net at 20 with tax 10, in the same category, give one item of 150 and 30
		// and a gross total of 180.
		invoice.Tax = positionen.GroupBy(p => (p.Prozent, p.Code)).Select(g => new EbTaxItem
		{
			TaxableAmount = g.Sum(p => p.Netto),
			TaxPercent = new EbTaxPercent { TaxCategoryCode = g.Key.Code, Value = g.Key.Prozent },
			TaxAmount = g.Sum(p => p.Steuer),
		}).ToList();
		invoice.TotalGrossAmount = invoice.Tax.Sum(p => p.TaxableAmount + p.TaxAmount);
		invoice.PayableAmount = invoice.TotalGrossAmount;

		var faellig = rechnung.Faellig ?? datum;
		invoice.PaymentConditions = new EbPaymentConditions { DueDate = faellig };
		// The discount and its comment are written only for a positive Skonto. The discount date
		// is the invoice date plus Skontotage days.
		if (rechnung.Skonto > 0)
		{
			var skontoDatum = datum.AddDays(eibStamm.Skontotage);
			invoice.PaymentConditions.Discount = new EbDiscount { PaymentDate = skontoDatum, Percentage = (decimal)rechnung.Skonto.Value };
			invoice.PaymentConditions.Comment = string.Format(Resources.RE_03, rechnung.Skonto, skontoDatum);
		}
		return invoice;
	}

	/// <summary>
	/// A blank state falls back to "A" before conversion. A blank email becomes null so that the
	/// Email element is left out.
	/// </summary>
	private static EbAddress Address(string name, string strasse, string ort, string plz, string staat, string email) => new()
	{
		Name = name,
		Street = strasse,
		Town = ort,
		ZIP = plz,
		Country = new EbCountry { CountryCode = EibHelper.ConvertCountryCode(EibPosition.FirstText(staat, "A")) },
		Email = string.IsNullOrWhiteSpace(email) ? null : email,
	};
}
