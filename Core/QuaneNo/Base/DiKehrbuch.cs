/*
 * Plain data holder for one Kehrbuch row with no logic of its own. Every column is a
 * DbProperty-tagged auto-property, and EKehrbuch wraps an instance of it. EKehrbuch reads reader
 * columns into these properties and routes writes through its own setters. It derives from DiBase,
 * not from DiId as the calendar item does.
 */
using System.Data.Common;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public class DiKehrbuch : DiBase
{
	[DbProperty]
	public int? Kbid { get; set; }
	[DbProperty]
	public int? Planleistung { get; set; }
	[DbProperty]
	public short? Jahr { get; set; }
	[DbProperty]
	public string Tarif { get; set; }
	[DbProperty]
	public string Kehrungplan { get; set; }
	[DbProperty]
	public string Kehrung { get; set; }
	[DbProperty]
	public string Mitarbeiter { get; set; }
	[DbProperty]
	public string Plantag { get; set; }
	[DbProperty]
	public string Kehrtag { get; set; }
	[DbProperty]
	public string Versuche { get; set; }
	[DbProperty]
	public string Erschwernis { get; set; }
	[DbProperty]
	public string Brennstoff { get; set; }
	[DbProperty]
	public float? Stk { get; set; }
	[DbProperty]
	public float? Gm { get; set; }
	[DbProperty]
	public double? Pauschale { get; set; }
	[DbProperty]
	public float? Zuschlag { get; set; }
	[DbProperty]
	public float? Gebzuschlag { get; set; }
	/// <summary>
	/// Aktiviert is the only non-nullable field here and the only one whose attribute names
	/// DataBaseTypes.InterBase, as Vererbt does in DiKalender.
	/// </summary>
	[DbProperty(DataBaseTypes.InterBase)]
	public bool Aktiviert { get; set; }
	[DbProperty]
	public int? Lastchangeid { get; set; }
	[DbProperty]
	public string Kehrinfo { get; set; }
	[DbProperty]
	public int? Route { get; set; }
	[DbProperty]
	public string Planmitarbeiter { get; set; }
	[DbProperty]
	public short? Abrstatus { get; set; }
	[DbProperty]
	public string Zusatzinfo { get; set; }
	[DbProperty]
	public short? Abrextra { get; set; }
}
