using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Records.TablesEnhanced;

public partial class TableFactoryWinchim
{
	/// <summary>
	/// The companies with their person, address and place, and the e-invoice columns. The update
	/// writes what the e-invoice settings and the invoice builders change: the portal access, the
	/// Italian codes (Frei1 tax code, Frei2 REA number), the running number, the e-mail (person) and
	/// the province (place).
	/// </summary>
	public static TableDescription GetTableFirma()
	{
		var result = new TableDescription("Firma")
		{
			SqlSelect = @"SELECT F.Bezeichnung, F.DVRNR, F.UIDNR, F.CreditorID, F.BetriebNr, F.HDBUSER, F.HDBPASSWORT,
                             F.EIBUSER, F.EIBPASSWORT, F.EIBLFDNR, F.FIRMENBUCHNR,
                             F.EIBLieferID, F.SteuerNr, F.Frei1, F.Frei2, F.Frei3, F.Frei4, F.Frei5,
                             P.Anrede, P.Titel, P.Vorname, P.Name1, P.Name2, P.Name3,
                             A.Strasse, P.Hnr, P.Hnrtxt, Ort.PLZ, Ort.Ort, Ort.Vorwahl, Ort.Staat, Ort.Bezirk, Ort.ID Ortid,
                             P.ID, P.Tel1, P.Tel2, P.Tel3, P.Fax, P.EMail, P.Www, PD.Titelname, PD.Anschrift
                             FROM Firma F
                             JOIN Person P ON F.Person=P.ID
                             JOIN Adresse A ON P.Adresse=A.ID
                             JOIN Ort ON A.Ort=Ort.ID
                             JOIN Personendaten PD ON PD.ID=P.ID",
			SqlUpdate = @"UPDATE Firma SET EIBUSER=@Eibuser, EIBPASSWORT=@Eibpasswort, EIBLIEFERID=@Eiblieferid,
                             FREI1=@Frei1, FREI2=@Frei2, EIBLFDNR=@Eiblfdnr WHERE Bezeichnung=@Bezeichnung",
			AutoGenerateChangeSql = false,
			Parameters =
			{
				new SqlParameterData("@Eibuser", DbType.String, 20),
				new SqlParameterData("@Eibpasswort", DbType.String, 255),
				new SqlParameterData("@Eiblieferid", DbType.String, 20),
				new SqlParameterData("@Frei1", DbType.String, 255),
				new SqlParameterData("@Frei2", DbType.String, 255),
				new SqlParameterData("@Eiblfdnr", DbType.Int32),
				new SqlParameterData("@Bezeichnung", DbType.Int16),
				new SqlParameterData("@Email", DbType.String, 255),
				new SqlParameterData("@Id", DbType.Int32),
				new SqlParameterData("@Bezirk", DbType.String, 40),
				new SqlParameterData("@Ortid", DbType.Int32),
			},
		};
		result.SqlExecute.Add(new SqlExecute("UPDATE Person SET EMAIL=@Email WHERE ID=@Id", UpdateStates.Modified, 1));
		result.SqlExecute.Add(new SqlExecute("UPDATE Ort SET BEZIRK=@Bezirk WHERE ID=@Ortid", UpdateStates.Modified, 2));
		return result;
	}
}
