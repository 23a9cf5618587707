/*
 * Plain data holder for an operator view row: four DbProperty columns, all nullable, with no
 * behavior.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
	public class DiVwFeuerbetreiber : DiBase
	{
		[DbProperty()]
		public string Objekt { get; set; }

		[DbProperty()]
		public string Bezeichnung { get; set; }

		[DbProperty()]
		public int? Feuerid { get; set; }

		[DbProperty()]
		public int? Betreiberid { get; set; }

	}
}
