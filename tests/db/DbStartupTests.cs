/*
 * Runs the startup path against the seeded Firebird database. PlattformAdapterWinchim must build a
 * DbLoaderWinchim that reports the seeded LOCALHOST server user and database version 30700. After
 * InitializeNewDatabase is committed, GetNextId must hand out rising ids between 100000001 and
 * 199999999. The last test inserts a CHANGES row without a reference, reads it back through the
 * CHANGES table description and rolls it back.
 */
using JALVORO.Config;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using Xunit;

namespace Tests;

/// <summary>
/// Needs the database and configuration that `./start.sh --services` lays down (Firebird on 127.0.0.1:3050).
/// </summary>
public class DbStartupTests
{
	[Fact]
	public void PlattformAdapterConnectsAndLoaderReadsTheSeededServerUser()
	{
		var adapter = new PlattformAdapterWinchim();
		var loader = Assert.IsType<DbLoaderWinchim>(adapter.DevInfo.DbLoader);

		Assert.Equal("LOCALHOST", loader.DieserAnwender.Name);
		Assert.Equal((short)1, loader.DieserAnwender.Idrange);
		Assert.True(loader.IsServer);
		Assert.Equal(30700, loader.DbVersion.DbVersion);
	}

	[Fact]
	public void StartedSessionHandsOutIdsFromTheDevicesRange()
	{
		var adapter = new PlattformAdapterWinchim();
		var loader = (DbLoaderWinchim)adapter.DevInfo.DbLoader;
		// The initialization runs in its own transaction and is committed before GetNextId, which
		// is called with null instead of a transaction.
		using (var conn = adapter.DbConn.OpenDataConnection(adapter.Configuration.DbParams))
		using (var trans = conn.GetDataTransaction())
		{
			loader.InitializeNewDatabase(trans);
			trans.Commit();
		}

		int id = loader.GetNextId(null);
		Assert.InRange(id, 100000001, 199999999);
		Assert.True(loader.GetNextId(null) > id);
	}

	[Fact]
	public void ChangeWithoutReferenceIsLoaded()
	{
		var adapter = new PlattformAdapterWinchim();
		using var conn = adapter.DbConn.OpenDataConnection(adapter.Configuration.DbParams);
		using var trans = conn.GetDataTransaction();
		try
		{
			// State 8 with REFERENZID left out is the case under test, and the high id keeps the
			// row apart from seeded data.
			Assert.True(trans.ExecuteCommand(new SqlCommand("INSERT INTO CHANGES (ID, TABID, TRANSID, STATE) VALUES (999999001, 0, 0, 8)")));
			var table = new TablesSettings().GetTableDescription("CHANGES");
			// SqlCondition narrows Fill to the inserted row, so Assert.Single sees exactly that
			// row.
			table.SqlCondition = "WHERE ID=999999001";
			var changes = new RecordList<RecordChange>();
			Assert.True(trans.Fill(table, changes));
			// The finally rolls back whether the asserts pass or throw, so the inserted row is
			// never committed.
			Assert.Null(Assert.Single(changes).Referenzid);
		}
		finally { trans.Rollback(); }
	}
}
