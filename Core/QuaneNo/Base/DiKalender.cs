/*
 * Holds one calendar row's columns (nullable year, byte-array blob, text, bool flag and change
 * id), each tagged DbProperty for database mapping.
 */
using System.Data.Common;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public class DiKalender : DiId
{
	[DbProperty]
	public short? Jahr { get; set; }
	[DbProperty]
	public byte[] Daten { get; set; }
	[DbProperty]
	public string Geselle { get; set; }
	[DbProperty(DataBaseTypes.InterBase)]
	public bool Vererbt { get; set; }
	[DbProperty]
	public int? Lastchangeid { get; set; }
}
