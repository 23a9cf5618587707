/*
 * Extends the database loader with three jobs: fetching new ids from the GET_ID procedure, loading
 * the ARCHIVDB table into one login per archive, and deciding which RecordAnwender row is the
 * current device. LoadDbSettings fills archivDbs, which GetArchivLogin later searches; id 0
 * instead returns the blob login of the configuration passed to the constructor.
 * InitializeNewDatabase and IsThisDevice both start a session through StarteSitzung, whose errors
 * go to the ErrorList singleton rather than to the caller.
 */
using System;
using System.Linq;
using QuaneNo.Base;

namespace JALVORO.Config
{
	using System.Data;

	using BraneRa;

	using LorleVel;
	using LorleVel.Interfaces;

	using MeldaVex.DBConnection;
	using MeldaVex.DBLoader;

	public class DbLoaderWinchim : DbLoader, IDbLoaderWinchim
	{
		#region Fields

		/// <summary>
		/// Filled only by LoadDbSettings, so before that runs GetArchivLogin returns null for every
		/// non-zero id.
		/// </summary>
		private readonly RecordList<RecordArchivDb> archivDbs;

		private readonly IWinchimConfiguration config;

		#endregion

		#region Constructors and Destructors

		public DbLoaderWinchim(IWinchimConfiguration configuration)
		{
			this.config = configuration;
			this.archivDbs = new RecordList<RecordArchivDb>();
		}

		#endregion

		#region Properties

		MeldaVex.DBLoader.RecordAnwender IDbLoaderAnwender.DieserAnwender => DieserAnwender;

		MeldaVex.DBConnection.RecordList<MeldaVex.DBLoader.RecordAnwender> IDbLoaderAnwender.Anwender => Anwender;

		#endregion

		#region Public Methods and Operators

		public override int GetNextId(IDataTransaction trans)
		{
			int InternalGetNextId(IDataTransaction dataTrans)
			{
				// Queuing is switched off only around the GET_ID call and back on before the
				// scalar, read as text, is parsed to an int.
				dataTrans.DisableQueuing();
				object res = dataTrans.ExecuteScalar("EXECUTE PROCEDURE GET_ID");
				dataTrans.EnableQueuing();
				return int.Parse(res.ToString());
			}

			// Without a caller transaction, a short-lived connection and transaction are opened
			// from config.DbParams; with no DbConnection or no connection, the base id is returned
			// instead.
			if (trans == null && DbConnection != null)
			{
				using (IDataConnection conn = DbConnection.OpenDataConnection(this.config.DbParams))
				{
					if (conn != null)
					{
						using (IDataTransaction dataTrans = conn.GetDataTransaction())
						{
							return InternalGetNextId(dataTrans);
						}
					}
				}
			}
			else if (trans != null)
			{
				return InternalGetNextId(trans);
			}

			return base.GetNextId(null);
		}

		public DbParams GetArchivLogin(int archivId)
		{
			if (archivId == 0 && config != null)
			{
				return config.BlobParams;
			}

			return archivDbs.FirstOrDefault(p => p.Id == archivId)?.Login;
		}

		public override void InitializeNewDatabase(IDataTransaction trans)
		{
			if (DieserAnwender == null)
				return;
			this.StarteSitzung(trans, DieserAnwender);
		}

		#endregion

		#region Methods

		private string SQL_STARTESITZUNG = "EXECUTE PROCEDURE STARTESITZUNG(@Devicename, 0)";

		protected sealed override void LoadDbSettings(IDataTransaction dataTrans, IDbConfiguration configuration)
		{
			base.LoadDbSettings(dataTrans, configuration);

			this.archivDbs.Clear();

			TablesSettings tablesSettings = new TablesSettings();
			dataTrans.Fill(tablesSettings.GetTableDescription("ARCHIVDB"), this.archivDbs);

			foreach (RecordArchivDb archivDb in this.archivDbs)
			{
				// Each login starts as a copy of the main connection parameters, and only Server
				// and DbFile are replaced by the row's Server and Pfad.
				archivDb.Login.Clone(configuration.DbParams);
				archivDb.Login.Server = archivDb.Server;
				archivDb.Login.DbFile = archivDb.Pfad;
			}
		}

		protected override bool IsThisDevice(IDataTransaction dataTrans, IConfiguration configuration, RecordAnwender anw)
		{
			// Server side (ISTSERVER not NEIN): the name is ignored, and a row matches when the
			// range derived from its Gid equals its Idrange and its Typ is "2".
			if (!config.IsPcClient)
			{
				int? gidRange = EAnwender.IdRangeFromId(anw.Gid);
				int? idRange = anw.Idrange;
				return gidRange == idRange && "2".Equals(anw.Typ);
			}

			bool result = anw.Name.Equals(configuration.DeviceName, StringComparison.InvariantCultureIgnoreCase);

			if (this.config.IsPc && result)
			{
				var gidRange = EAnwender.IdRangeFromId(anw.Gid);
				var idRange = anw.Idrange;

				// A PC client whose own row has a Gid outside its Idrange gets a session started
				// before the match is reported.
				if (gidRange != idRange)
				{
					this.StarteSitzung(dataTrans, anw);
				}
			}

			return result;
		}

		private void StarteSitzung(IDataTransaction dataTrans, RecordAnwender anw)
		{
			try
			{
				SqlCommand command = new SqlCommand(this.SQL_STARTESITZUNG);
				command.Parameters.Add(new SqlParameterData("@Devicename", DbType.String, 40));
				// The device name is sent upper-cased with the invariant culture in a string
				// parameter sized 40.
				command.Parameters[0].Value = anw.Name.ToUpperInvariant();
				dataTrans.ExecuteCommand(command);
			}
			catch (Exception e)
			{
				SingletonProvider<ErrorList>.Instance.Add(e);
			}
		}

		#endregion
	}
}
