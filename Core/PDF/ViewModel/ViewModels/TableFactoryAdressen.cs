using System.Data;
using MeldaVex.DBConnection;
using QuaneNo.Base;

namespace PDF.ViewModel.ViewModels
{
  /// <summary>
  /// Address tables for the person editors: the places, and the streets of one place.
  /// </summary>
  public static class TableFactoryAdressen
  {
    public static TableDescription GetTableOrt() => TableFactory.GetTableOrt();

    /// <summary>
    /// Streets (ADRESSE) of the place given by @Plz and @Ortsname.
    /// </summary>
    public static TableDescription GetTableAdresseForOrt() => new TableDescription("Adresse")
    {
      SqlSelect = "SELECT A.* FROM ADRESSE A JOIN ORT O ON A.ORT=O.ID",
      SqlCondition = "WHERE O.PLZ=@Plz AND O.ORT=@Ortsname",
      Parameters =
      {
        new SqlParameterData("@Plz", DbType.String, 6),
        new SqlParameterData("@Ortsname", DbType.String, 40),
      },
      ParameterCreated = true,
    };
  }
}
