using System.Data;
using MeldaVex.DBConnection;

namespace KESA.Engine;

/// <summary>
/// One row of a KESA catalogue table: its columns by name, as the table's SELECT reads them and its
/// insert/update/delete parameters (@Name reads column NAME) take them.
/// </summary>
public class RecKesaZeile : RecordBase
{
	public Dictionary<string, object> Werte { get; } = new(StringComparer.OrdinalIgnoreCase);

	public int Id => Convert.ToInt32(Werte["ID"]);

	public override bool LoadProperty(IDataReader reader, string propName, int index)
	{
		Werte[propName] = reader.IsDBNull(index) ? null : reader.GetValue(index);
		return true;
	}

	public override object GetValue(string paramName) => Werte.TryGetValue(paramName, out var v) ? v : null;

	public override int GetKeyId() => Id;
}
