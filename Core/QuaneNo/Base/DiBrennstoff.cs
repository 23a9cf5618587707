/*
 * A DiId-based data record with no logic: Anzahlkehrungen is a nullable Int16, Lastchangeid a
 * nullable Int32, and every other DbProperty column is a string.
 */
#nullable disable
using System;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;
using LorleVel;

using static LorleVel.CommonExtensions;


public class DiBrennstoff : DiId
				{
				[DbProperty] public String Kennung { get; set; }
				[DbProperty] public String Text { get; set; }
				[DbProperty] public Int16? Anzahlkehrungen { get; set; }
				[DbProperty] public Int32? Lastchangeid { get; set; }
				[DbProperty] public String Brennstoffart { get; set; }
				[DbProperty] public String Koeffizienten { get; set; }
}
