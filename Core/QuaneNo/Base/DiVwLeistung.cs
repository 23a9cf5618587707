/*
 * Holds one row of a service-entry view as plain DbProperty-marked properties on top of DiId, with
 * no logic of its own. A record class in the style of EVwFeuerbetreiber would read and write these
 * values. Nearly every column is nullable, so a database value that is absent stays null and is
 * not turned into a default.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public class DiVwLeistung : DiId
	{
		[DbProperty()]
		public int? Kbid { get; set; }

		[DbProperty()]
		public short? Jahr { get; set; }

		[DbProperty()]
		public string Tarif { get; set; }

		[DbProperty()]
		public string Kehrung { get; set; }

		[DbProperty()]
		public string Mitarbeiter { get; set; }

		[DbProperty()]
		public string Plantag { get; set; }

		[DbProperty()]
		public string Kehrtag { get; set; }

		[DbProperty()]
		public string Versuche { get; set; }

		/// <summary>
		/// The column is smallint but the property is a non-nullable bool, which is why the
		/// attribute names the database type. A row with no value set therefore reads false, not
		/// null.
		/// </summary>
		[DbProperty(DataBaseTypes.Smallint)]
		public bool Aktiviert { get; set; }

		[DbProperty()]
		public string Kehrinfo { get; set; }

		[DbProperty()]
		public int? Route { get; set; }

		[DbProperty()]
		public string Planmitarbeiter { get; set; }

		[DbProperty()]
		public string Objekt { get; set; }

		[DbProperty()]
		public string Rauchfang { get; set; }

		[DbProperty()]
		public string Feuerstaette { get; set; }

		[DbProperty()]
		public string Tarifplan { get; set; }

		[DbProperty()]
		public string Kunde { get; set; }

		[DbProperty()]
		public short? Jahresmodus { get; set; }

		[DbProperty()]
		public short? Jahrnext { get; set; }

		[DbProperty()]
		public string Jahresplankehrung { get; set; }

		[DbProperty()]
		public string Kehrungplan { get; set; }

		[DbProperty()]
		public int? Parteiid { get; set; }

		[DbProperty()]
		public short? Lfdnr { get; set; }

		[DbProperty()]
		public string Erschwernis { get; set; }

		[DbProperty()]
		public string Brennstoff { get; set; }

		[DbProperty()]
		public string Text { get; set; }

		/// <summary>
		/// Stk and Gm are float? while Pauschale is double?. Keep each width as declared, because
		/// changing one changes the range and precision the row can hold.
		/// </summary>
		[DbProperty()]
		public float? Stk { get; set; }

		[DbProperty()]
		public float? Gm { get; set; }

		[DbProperty()]
		public double? Pauschale { get; set; }

		[DbProperty()]
		public float? Zuschlag { get; set; }

		[DbProperty()]
		public float? Gebzuschlag { get; set; }

		[DbProperty()]
		public string Bezeichnung { get; set; }

		/// <summary>
		/// Sortfang and Sortfeuer are the only members in this class whose attribute sets ReadOnly,
		/// which sets them apart from all the other columns.
		/// </summary>
		[DbProperty(ReadOnly = true)]
		public string Sortfang { get; set; }

		[DbProperty(ReadOnly = true)]
		public string Sortfeuer { get; set; }

		/// <summary>
		/// Like Aktiviert, this is a smallint column held as bool, so an unset row shows false.
		/// </summary>
		[DbProperty(DataBaseTypes.Smallint)]
		public bool Geloescht { get; set; }

		[DbProperty()]
		public string Rechnungstext { get; set; }

		[DbProperty()]
		public string Extra { get; set; }

		[DbProperty()]
		public DateTime? Letztekehrung { get; set; }

		[DbProperty()]
		public short? Abrkehrung { get; set; }

		[DbProperty()]
		public short? Abrextra { get; set; }

		[DbProperty()]
		public int? Abrstatus { get; set; }

		[DbProperty()]
		public string Gruppe { get; set; }

		[DbProperty()]
		public string Kurztext { get; set; }

		[DbProperty()]
		public string Textfeld1 { get; set; }

		[DbProperty()]
		public string Textfeld2 { get; set; }

		[DbProperty()]
		public string Textfeld3 { get; set; }

		[DbProperty()]
		public string Zusatzinfo { get; set; }

		[DbProperty()]
		public string Anmerkung { get; set; }

		[DbProperty()]
		public string Verbergen { get; set; }

	}
}
