/*
 * Reads one JSON record of type T, derived from DiBefund, and turns it into a single
 * insert-or-update command for the BEFUND table. That command has OmitCommandQueue set and
 * parameters loaded from the record. Failures are logged to the shared ErrorList and mark the
 * change as a syntax error.
 */
using System;
using BraneRa;
using Newtonsoft.Json;
using QuaneNo.Base;
using QuaneNo.Records.DataRecords;
using MeldaVex;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Engine.SQLCommFolder;

namespace JALVORO.Engine
{
	internal class SQLCommanderJsonBefunde : SQLCommanderBase
	{
		private short mobOpt;

		protected SQLCommanderJsonBefunde(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema): base(record, devInfo)
		{
			mobOpt = mobileOptions;
			SqlCommands.Clear();
		}

		public static SQLCommanderJsonBefunde NewInstance<T>(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema) where T : DiBefund
		{
			SQLCommanderJsonBefunde commander = new SQLCommanderJsonBefunde(record, devInfo, mobileOptions, dbSchema);
			commander.Initialize<T>(record);
			return commander;
		}

		protected void Initialize<T>(RecordChange record) where T : DiBefund
		{
			applyState = this.CreateSqlCommands<T>(record.Data) ? this.CheckApplyState(record) : ApplyMode.SyntaxErrorXml;
		}

		private bool CreateSqlCommands<T>(string recordData) where T : DiBefund
		{
			try
			{
				T befund = JsonConvert.DeserializeObject<T>(recordData);
				// JSON that yields no object returns false without an ErrorList entry.
				if (befund == null)
					return false;

				SqlCommand insertBefund =
					befund.CreateInsertOrUpdate("BEFUND", "OBJEKT, ID")
						.ChangeSyntax(DevInfo.DbLoader.DieserAnwender.IsMobile);

				insertBefund.OmitCommandQueue = true;
				insertBefund.LoadParams(befund);
				SqlCommands.Add(insertBefund);
			}
			catch (Exception myException)
			{
				SingletonProvider<ErrorList>.Instance.Add(myException);
				return false;
			}

			return true;
		}
	}
}
