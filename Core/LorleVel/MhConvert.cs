using System.Data;
using System.Globalization;

namespace LorleVel;

/// <summary>
/// Conversions of parameter values to the type of their database column.
/// </summary>
public static class MhConvert
{
	public static bool IsDateType(DbType type) =>
		type is DbType.Date or DbType.DateTime or DbType.DateTime2 or DbType.DateTimeOffset or DbType.Time;

	public static bool IsFloatType(DbType type) =>
		type is DbType.Single or DbType.Double or DbType.Decimal or DbType.Currency or DbType.VarNumeric;

	/// <summary>
	/// A date stays a date; a text is read in the German or the invariant format. Null and "" give DBNull.
	/// </summary>
	public static object AsDateTime(object value)
	{
		if (value is DateTime || value == null || value == DBNull.Value) return value ?? DBNull.Value;
		var text = value.ToString();
		if (text.Length == 0) return DBNull.Value;
		return DateTime.TryParse(text, CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out var date)
			? date
			: DateTime.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A time of day as the VonZeit/BisZeit columns hold it, hhmm: 9 and 30 give 930.
	/// </summary>
	public static short Time2VonZeit(int hour, int minute) => (short)(hour * 100 + minute);

	/// <summary>
	/// A number stays a number; a text may use a comma or a dot as decimal separator.
	/// </summary>
	public static object AsFloatingPoint(object value)
	{
		if (value == null || value == DBNull.Value || value is not string text) return value ?? DBNull.Value;
		return (object)text.ToDouble() ?? DBNull.Value;
	}
}
