using MeldaVex.DBConnection;
using QuaneNo.Base;

namespace QuaneNo.Records.TablesEnhanced;

public partial class TableFactoryWinchim
{
	/// <summary>
	/// The address book (VW_ADRBUCH) the heating database sync looks installers and change firms up in.
	/// </summary>
	public static TableDescription GetAdressbuch() => TableFactory.GetTableVwAdrbuch();

	/// <summary>
	/// The firms with their heating database access (HDBUSER, HDBPASSWORT, business number) and their
	/// name and address (person, address, place). Read only.
	/// </summary>
	public static TableDescription GetTableFirmaHdb() => new("Firma")
	{
		SqlSelect = @"SELECT F.Bezeichnung, F.BetriebNr, F.HDBUSER, F.HDBPASSWORT,
                             P.Anrede, P.Titel, P.Vorname, P.Name1, P.Name2, P.Name3,
                             A.Strasse, P.Hnr, P.Hnrtxt, Ort.PLZ, Ort.Ort, Ort.Vorwahl, Ort.Staat, Ort.Bezirk, Ort.ID Ortid,
                             P.ID, P.Tel1, P.Tel2, P.Tel3, P.Fax, P.EMail, P.Www, PD.Titelname, PD.Anschrift
                             FROM Firma F
                             JOIN Person P ON F.Person=P.ID
                             JOIN Adresse A ON P.Adresse=A.ID
                             JOIN Ort ON A.Ort=Ort.ID
                             JOIN Personendaten PD ON PD.ID=P.ID",
		SqlOrder = "ORDER BY F.Bezeichnung",
		AutoGenerateChangeSql = false,
	};
}
