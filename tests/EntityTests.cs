using System.Data;
using System.Text.RegularExpressions;
using LorleVel;
using QuaneNo.Base;
using Xunit;

namespace Tests;

public class EntityTests
{
	/// <summary>
	/// A row shaped by the GEMEINDE definition loads into the generated entity; a changed column is
	/// recorded and turns into an UPDATE of just that column, keyed by the definition's primary key.
	/// </summary>
	[Fact]
	public void GeneratedEntityLoadsAndChangesAColumnOfItsDefinition()
	{
		var definition = TableFactory.GetDsTableGemeinde();
		var rows = new DataTable();
		foreach (var property in definition.Properties)
			rows.Columns.Add(property.SqlFieldName, property.SqlFieldName == "GEMEINDE" ? typeof(string) : typeof(int));
		rows.Rows.Add(30801, "Gänserndorf", 7, 12, 3);

		var gemeinde = new EGemeinde();
		using (var reader = rows.CreateDataReader())
		{
			reader.Read();
			gemeinde.LoadFromReader(reader, null);
		}

		Assert.Equal(30801, gemeinde.Nr);
		Assert.Equal(12, gemeinde.Id);
		Assert.Equal(UpdateStates.Unchanged, gemeinde.UpdateState);

		gemeinde.Gemeinde = "Strasshof";

		Assert.Equal("Strasshof", gemeinde.GetValueIC("gemeinde"));
		Assert.Equal(UpdateStates.Update, gemeinde.UpdateState);
		var sql = Regex.Replace(Assert.Single(definition.GetChangeSql(gemeinde)).Command, @"\s+", " ").Trim();
		Assert.Equal("UPDATE GEMEINDE SET GEMEINDE=@Gemeinde WHERE NR=@Nr", sql);
	}
}
