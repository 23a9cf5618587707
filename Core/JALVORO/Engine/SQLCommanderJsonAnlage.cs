/*
 * Turns one JSON record of type T, derived from DataAnlage, into insert-or-update commands. It
 * builds one command for the RAUCHFANG row, then one per element of the Feuerstaette, Emission and
 * Aufgaben lists. Every command is converted for mobile or server syntax and has OmitCommandQueue
 * set. Deserialization or build errors go to the shared ErrorList and mark the change as a syntax
 * error.
 */
using System;
using System.Linq;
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
	internal class SQLCommanderJsonAnlage : SQLCommanderBase
	{
		private short mobOpt;

		protected SQLCommanderJsonAnlage(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema): base(record, devInfo)
		{
			mobOpt = mobileOptions;
			SqlCommands.Clear();
		}

		public static SQLCommanderJsonAnlage NewInstance<T>(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema) where T : DataAnlage
		{
			SQLCommanderJsonAnlage commander = new SQLCommanderJsonAnlage(record, devInfo, mobileOptions, dbSchema);
			commander.Initialize<T>(record);
			return commander;
		}

		protected void Initialize<T>(RecordChange record) where T : DataAnlage
		{
			applyState = this.CreateSqlCommands<T>(record.Data) ? this.CheckApplyState(record) : ApplyMode.SyntaxErrorXml;
		}

		private bool CreateSqlCommands<T>(string recordData) where T : DataAnlage
		{
			try
			{
				// T decides which DataAnlage subtype the JSON is read into. A null result counts
				// as failure without an ErrorList entry.
				T anlage = JsonConvert.DeserializeObject<T>(recordData);
				if (anlage == null)
					return false;

				// The main row is added before any child rows. Unlike the child commands, it calls
				// ChangeSyntax without the extra true argument.
				SqlCommand insertAnlage =
					anlage.CreateInsertOrUpdate("RAUCHFANG", "OBJEKT, BEZEICHNUNG")
						.ChangeSyntax(DevInfo.DbLoader.DieserAnwender.IsMobile);

				insertAnlage.OmitCommandQueue = true;
				insertAnlage.LoadParams(anlage);
				SqlCommands.Add(insertAnlage);

				CreateFeuerstaetteSql(anlage);
				CreateMessungSql(anlage);
				CreateAufgabenSql(anlage);
			}
			catch (Exception myException)
			{
				SingletonProvider<ErrorList>.Instance.Add(myException);
				return false;
			}

			return true;
		}

		private void CreateFeuerstaetteSql(DataAnlage anlage)
		{
			// A null record or list adds nothing for that table and is not an error.
			if (anlage?.DataFeuerstaette == null)
				return;

			foreach (DiFeuerstaette feuerstaette in anlage.DataFeuerstaette)
			{
				SqlCommand insertFs =
					feuerstaette.CreateInsertOrUpdate("FEUERSTAETTE", "OBJEKT, BEZEICHNUNG")
						.ChangeSyntax(DevInfo.DbLoader.DieserAnwender.IsMobile, true);

				insertFs.OmitCommandQueue = true;
				insertFs.LoadParams(feuerstaette);
				SqlCommands.Add(insertFs);
			}
		}

		private void CreateMessungSql(DataAnlage anlage)
		{
			if (anlage?.DataEmission == null)
				return;

			foreach (DiEmission messung in anlage.DataEmission)
			{
				SqlCommand insertMessung =
					messung.CreateInsertOrUpdate("EMISSION", "OBJEKT, ID")
						.ChangeSyntax(DevInfo.DbLoader.DieserAnwender.IsMobile, true);

				insertMessung.OmitCommandQueue = true;
				insertMessung.LoadParams(messung);
				SqlCommands.Add(insertMessung);
			}
		}

		private void CreateAufgabenSql(DataAnlage anlage)
		{
			if (anlage?.DataAufgaben == null)
				return;

			foreach (DiAufgaben aufgabe in anlage.DataAufgaben)
			{
				SqlCommand insertAufgabe =
					aufgabe.CreateInsertOrUpdate("AUFGABEN", "OBJEKT, ID")
						.ChangeSyntax(DevInfo.DbLoader.DieserAnwender.IsMobile, true);

				insertAufgabe.OmitCommandQueue = true;
				insertAufgabe.LoadParams(aufgabe);
				// After loading, a parameter named @Datum, matched without regard to case, is set
				// to null, so each task command writes null for that value.
				if (insertAufgabe.Parameters?.FirstOrDefault(p => "@Datum".Equals(p.Name, StringComparison.CurrentCultureIgnoreCase)) is {} par)
					par.Value = null;
				SqlCommands.Add(insertAufgabe);
			}
		}
	}
}
