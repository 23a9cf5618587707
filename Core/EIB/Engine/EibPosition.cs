using System.IO;
using EIB.Engine.Interfaces;
using EIB.Properties;
using MeldaVex.DBConnection;
using QuaneNo.Base;
using QuaneNo.Records;
using QuaneNo.Records.Rechnung.EntityEnhanced;

namespace EIB.Engine;

/// <summary>
/// One line of an e-invoice, taken from the invoice's objects: each service line of an object, or
/// for an object billed without service lines one flat-rate line (PauschalText) with the object's
/// amount. Amounts are net; Prozent is the tax rate and Code its tax category.
/// </summary>
internal class EibPosition
{
	public RecordObjektabrechnung Objekt;
	public int Nr;
	public string Text;
	public decimal Netto;
	public decimal Prozent;
	public string Code;
	public decimal Steuer => EibHelper.ToCurrency(Netto * Prozent / 100);

	public static List<EibPosition> GetPositionen(RecordRechnung rechnung, IEibStamm eibStamm)
	{
		var result = new List<EibPosition>();
		foreach (RecordObjektabrechnung objekt in rechnung.Objektabrechnung)
		{
			if (objekt.Leistungen.Count == 0)
			{
				var netto = EibHelper.ToCurrency(objekt.Betrag);
				var prozent = netto == 0 ? 0 : Math.Round(EibHelper.ToCurrency(objekt.Ust) * 100 / netto);
				result.Add(new EibPosition
				{
					Objekt = objekt,
					Text = FirstText(eibStamm.PauschalText, string.Format(Resources.RE_02, objekt.Objekt, objekt.Anschrift)),
					Netto = netto,
					Prozent = prozent,
					Code = EibHelper.GetTaxCategoryCode(null, (float)prozent),
				});
				continue;
			}
			foreach (RecordLeistungsabrechnung leistung in objekt.Leistungen)
				result.Add(new EibPosition
				{
					Objekt = objekt,
					Text = FirstText(leistung.Rechnungstext, leistung.Tarifbez, eibStamm.PauschalText),
					Netto = EibHelper.ToCurrency(leistung.Summe),
					Prozent = (decimal)leistung.Ust_proz.GetValueOrDefault(),
					Code = EibHelper.GetTaxCategoryCode(leistung.Taxcode, leistung.Ust_proz),
				});
		}
		if (result.Count == 0)
			throw new InvalidDataException(Resources.ERR_07);
		for (var i = 0; i < result.Count; i++)
			result[i].Nr = i + 1;
		return result;
	}

	public static string FirstText(params string[] texts) => texts.FirstOrDefault(p => !string.IsNullOrWhiteSpace(p))?.Trim();

	/// <summary>Throws the program's "required field missing" text when the value is empty.</summary>
	public static string Required(string value, string feld)
	{
		if (string.IsNullOrWhiteSpace(value))
			throw new InvalidDataException(string.Format(Resources.ERR_06, feld));
		return value.Trim();
	}

	public static RecordFirma GetFirma(RecordRechnung rechnung, IEibStamm eibStamm) =>
		eibStamm.GetFirma(rechnung.Firma.GetValueOrDefault()) ?? throw new InvalidDataException(Resources.ERR_01);

	/// <summary>The bank account the invoice names (detail table GETBANKKONTO); null if none.</summary>
	public static EVwBankkonto GetBankkonto(RecordRechnung rechnung)
	{
		var table = rechnung.Table?.GetDetailTable("GETBANKKONTO");
		if (table == null || rechnung.RecordList?.DbConn == null || rechnung.Bank == null)
			return null;
		table.GetParameterByName("@Id").Value = rechnung.Bank;
		var list = new RecordList<EVwBankkonto>(rechnung.RecordList.DbConn, table);
		list.Load();
		return list.FirstOrDefault();
	}

	/// <summary>Next running number of the company (Eiblfdnr), stored at once.</summary>
	public static int NextLfdNr(RecordFirma firma, IEibStamm eibStamm)
	{
		firma.Eiblfdnr++;
		firma.UpdateState = LorleVel.UpdateStates.Modified;
		eibStamm.StoreFirmaSettings(firma);
		return firma.Eiblfdnr;
	}

	public static string SafeFileName(string name) => string.Concat(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '/' ? '_' : c));
}
