/*
 * A flat data record derived from DiId with no logic of its own, whose public properties are each
 * tagged DbProperty and hold one column value apiece. Every value-type property is nullable, so a
 * column that has no value can stay null instead of taking a default such as zero.
 */
#nullable disable
using System;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;
using LorleVel;

using static LorleVel.CommonExtensions;


public class DiBefund : DiId
				{
				[DbProperty] public String Objekt { get; set; }
				[DbProperty] public String Name { get; set; }
				[DbProperty] public String Art { get; set; }
				[DbProperty] public DateTime? Datum { get; set; }
				/// <summary>
				/// Inhalt is the only byte-array column here, and it keeps whatever array is
				/// assigned, with no size check.
				/// </summary>
				[DbProperty] public byte[] Inhalt { get; set; }
				[DbProperty] public Int16? Nr { get; set; }
				[DbProperty] public Int16? Jahr { get; set; }
				[DbProperty] public Int32? Referenzid { get; set; }
				[DbProperty] public DateTime? Letzteaenderung { get; set; }
				[DbProperty] public Int32? Lastchangeid { get; set; }
				[DbProperty] public String Stringfeld { get; set; }
				[DbProperty] public Int16? Archivid { get; set; }
				[DbProperty] public Int16? Formulartyp { get; set; }
				[DbProperty] public Int32? Parteiid { get; set; }
				[DbProperty] public String Dateiname { get; set; }
				[DbProperty] public String Gruppe { get; set; }
				[DbProperty] public DateTime? Syncdatum { get; set; }
				[DbProperty] public Int16? Syncstatus { get; set; }
				[DbProperty] public Int16? Zuordnung { get; set; }
				[DbProperty] public String Notiz { get; set; }
				[DbProperty] public String Del { get; set; }
}
