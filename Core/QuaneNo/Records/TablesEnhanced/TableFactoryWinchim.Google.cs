using MeldaVex.DBConnection;
using QuaneNo.Base;

namespace QuaneNo.Records.TablesEnhanced;

public partial class TableFactoryWinchim
{
	/// <summary>
	/// The staff-to-calendar pairings (GOOGLECALENDAR); insert, update and delete are generated
	/// from the changed fields, the new row's ID comes from the database.
	/// </summary>
	public static TableDescription GetTableGooglecalendar() => TableFactory.GetTableGooglecalendar();
}
