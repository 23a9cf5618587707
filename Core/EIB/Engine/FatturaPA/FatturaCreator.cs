/*
 * Turns one RecordRechnung into a FatturaElettronica. Required values are checked first; then the
 * company's running number is drawn and stored. After that the header (sender, supplier,
 * customer), the body (document total, payment, attachments), the detail lines and the per-rate
 * summary are filled in. Amounts pass through Betrag as invariant two-decimal strings. Lines and
 * summary both take their nature code from Natura, so their keys match.
 */
using System.Globalization;
using System.IO;
using EIB.Engine.Interfaces;
using EIB.Properties;
using LorleVel;
using QuaneNo.Records;
using QuaneNo.Records.Rechnung.EntityEnhanced;

namespace EIB.Engine.FatturaPA;

/// <summary>
/// Builds the FatturaPA invoice (Italy). The company's running number (Eiblfdnr) gives the
/// ProgressivoInvio and the file name IT&lt;Partita IVA&gt;_&lt;number&gt;.xml; the company's
/// settings give the tax code (Frei1), the REA number (Frei2) and the province (Bezirk). A missing
/// required field throws with the program's text (ERR_06).
/// </summary>
public static class FatturaCreator
{
	public static IEibInvoiceTypes CreateEibFile(string groupName, RecordRechnung rechnung, IEibStamm eibStamm)
	{
		RecordFirma firma = EibPosition.GetFirma(rechnung, eibStamm);
		var datum = rechnung.Datum ?? throw new InvalidDataException(string.Format(Resources.ERR_06, Resources.FS_05));
		// Company and customer VAT ids are reduced by GetNumericUid. The company's id is required
		// (FS_06) and is the IdCodice of both sender and supplier.
		var partitaIva = EibPosition.Required(EibHelper.GetNumericUid(firma.Uidnr ?? ""), Resources.FS_06);
		var kundeUid = EibHelper.GetNumericUid(rechnung.Uidnr ?? "");
		// Checked only for presence: the customer needs a tax number or, failing that, a numeric
		// VAT id, else the build throws ERR_06 with FS_08.
		var kundeCf = EibPosition.Required(EibPosition.FirstText(rechnung.Steuernr, kundeUid), Resources.FS_08);
		var codice = rechnung.Auftragsreferenz?.Trim();
		// Only a trimmed order reference of exactly seven characters counts as recipient code.
		// Example: "ABC1234" is sent as CodiceDestinatario with no PEC. "AB12" is dropped instead,
		// the fixed "0000000" is sent, and the customer email becomes required (FS_07).
		if (codice?.Length != 7)
			codice = null;
		var pec = codice == null ? EibPosition.Required(rechnung.Kundeemail, Resources.FS_07) : null;
		var konto = EibPosition.GetBankkonto(rechnung);
		var positionen = EibPosition.GetPositionen(rechnung, eibStamm);
		// NextLfdNr increments and stores the company counter at once. The checks and the line
		// list come before this call, so an invoice that fails them does not advance the counter.
		var lfdNr = ToBase36(EibPosition.NextLfdNr(firma, eibStamm));
		// The total is the sum of each line's net amount plus that line's own tax, so it equals
		// the sum of the summary amounts.
		var total = positionen.Sum(p => p.Netto + p.Steuer);

		var fattura = new FatturaElettronica
		{
			FileName = "IT" + partitaIva + "_" + lfdNr + ".xml",
			LfdNr = lfdNr,
			FatturaElettronicaHeader = new FeHeader
			{
				DatiTrasmissione = new FeTrasmissione
				{
					IdTrasmittente = new FeIdFiscale { IdPaese = "IT", IdCodice = partitaIva },
					ProgressivoInvio = lfdNr,
					CodiceDestinatario = codice ?? "0000000",
					PECDestinatario = pec,
				},
				CedentePrestatore = new FeSoggetto
				{
					DatiAnagrafici = new FeAnagrafici
					{
						IdFiscaleIVA = new FeIdFiscale { IdPaese = "IT", IdCodice = partitaIva },
						CodiceFiscale = EibPosition.FirstText(firma.Frei1),
						Anagrafica = new FeAnagrafica { Denominazione = firma.Titelname },
						RegimeFiscale = "RF01",
					},
					Sede = Sede(firma.Strasse, firma.Hnr + firma.Hnrtxt, firma.Plz, firma.Ort, firma.Bezirk, firma.Staat),
					IscrizioneREA = string.IsNullOrWhiteSpace(firma.Frei2) || string.IsNullOrWhiteSpace(firma.Bezirk) ? null
						: new FeRea { Ufficio = firma.Bezirk.Trim().ToUpper(), NumeroREA = firma.Frei2.Trim() },
					Contatti = string.IsNullOrWhiteSpace(firma.Email) ? null : new FeContatti { Email = firma.Email },
				},
				CessionarioCommittente = new FeSoggetto
				{
					DatiAnagrafici = new FeAnagrafici
					{
						IdFiscaleIVA = string.IsNullOrEmpty(kundeUid) ? null : new FeIdFiscale { IdPaese = Land(rechnung.Kundestaat), IdCodice = kundeUid },
						CodiceFiscale = string.IsNullOrWhiteSpace(rechnung.Steuernr) ? null : rechnung.Steuernr.Trim(),
						Anagrafica = string.IsNullOrWhiteSpace(rechnung.Kundevorname)
							? new FeAnagrafica { Denominazione = (rechnung.Kundename1 + " " + rechnung.Kundename2).Trim() }
							: new FeAnagrafica { Nome = rechnung.Kundevorname.Trim(), Cognome = rechnung.Kundename1 },
					},
					Sede = Sede(rechnung.Kundestrasse, rechnung.Kundehnr + rechnung.Kundehnrtxt, rechnung.Kundeplz, rechnung.Kundeort, rechnung.Kundebezirk, rechnung.Kundestaat),
				},
			},
			FatturaElettronicaBody = new FeBody
			{
				DatiGenerali = new FeDatiGenerali
				{
					DatiGeneraliDocumento = new FeDocumento { Data = datum, Numero = rechnung.Renr, ImportoTotaleDocumento = Betrag(total) },
				},
				DatiBeniServizi = new FeBeniServizi(),
				DatiPagamento = new FePagamento
				{
					DettaglioPagamento = new FeDettaglioPagamento
					{
						DataScadenzaPagamento = rechnung.Faellig ?? datum,
						ImportoPagamento = Betrag(total),
						IBAN = konto?.Iban?.Replace(" ", ""),
					},
				},
				Allegati = rechnung.AdditionalAttachments?.Where(p => p.Exists).Select(p => new FeAllegato
				{
					NomeAttachment = p.Name,
					FormatoAttachment = p.Extension.TrimStart('.').ToUpper(),
					Attachment = p.FullName.SaveToByteArray(),
				}).ToList(),
			},
		};
		var linien = fattura.FatturaElettronicaBody.DatiBeniServizi;
		linien.DettaglioLinee.AddRange(positionen.Select(p => new FeLinea
		{
			NumeroLinea = p.Nr,
			Descrizione = p.Text ?? p.Objekt.Objekt,
			PrezzoUnitario = Betrag(p.Netto),
			PrezzoTotale = Betrag(p.Netto),
			AliquotaIVA = Betrag(p.Prozent),
			Natura = Natura(p),
		}));
		// Builds one summary per pair of rate and nature. Natura is recomputed by the same rule as
		// for the lines, so each line falls into exactly one summary.
		linien.DatiRiepilogo.AddRange(positionen.GroupBy(p => (p.Prozent, Natura: Natura(p))).Select(g => new FeRiepilogo
		{
			AliquotaIVA = Betrag(g.Key.Prozent),
			Natura = g.Key.Natura,
			ImponibileImporto = Betrag(g.Sum(p => p.Netto)),
			Imposta = Betrag(g.Sum(p => p.Steuer)),
		}));
		return fattura;
	}

	/// <summary>Tax-free lines need a nature code: the account's tax code if it is one, else N2.2.</summary>
	private static string Natura(EibPosition p) => p.Prozent != 0 ? null : p.Code?.StartsWith("N") == true ? p.Code : "N2.2";

	/// <summary>
	/// Example: 12.5 gives "12.50" and 1234.567 gives "1234.57". The invariant culture keeps the
	/// point as decimal separator whatever the user's locale.
	/// </summary>
	private static string Betrag(decimal value) => value.ToString("0.00", CultureInfo.InvariantCulture);

	/// <summary>
	/// A blank state defaults to "I" before ConvertCountryCode.
	/// </summary>
	private static string Land(string staat) => EibHelper.ConvertCountryCode(EibPosition.FirstText(staat, "I"));

	private static FeSede Sede(string strasse, string hausnr, string plz, string ort, string provinz, string staat) => new()
	{
		Indirizzo = strasse,
		NumeroCivico = string.IsNullOrWhiteSpace(hausnr) ? null : hausnr,
		CAP = plz,
		Comune = ort,
		Provincia = string.IsNullOrWhiteSpace(provinz) ? null : provinz.Trim().ToUpper(),
		Nazione = Land(staat),
	};

	/// <summary>The running number as five base-36 characters (00001 ... ZZZZZ).</summary>
	private static string ToBase36(int value)
	{
		const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		var result = "";
		for (var i = 0; i < 5; i++, value /= 36)
			result = digits[value % 36] + result;
		// Digits are built from the lowest upward, so 1000 (27·36 + 28) gives "000RS". Only the
		// lowest five base-36 digits are kept.
		return result;
	}
}
