/*
 * A DiId-based data record with no logic, each property a DbProperty-tagged column; four are
 * strings, and the two others are nullable so they can stay null when unset.
 */
#nullable disable
using System;

namespace QuaneNo.Base;

using MeldaVex.DBConnection;
using LorleVel;

using static LorleVel.CommonExtensions;


public class DiDokument : DiId
				{
				[DbProperty] public String Objekt { get; set; }
				[DbProperty] public String Pfad { get; set; }
				[DbProperty] public String Titel { get; set; }
				[DbProperty] public DateTime? Erfassung { get; set; }
				[DbProperty] public Int32? Lastchangeid { get; set; }
				[DbProperty] public String Gruppe { get; set; }
}
