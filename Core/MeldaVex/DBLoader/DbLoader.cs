/*
 * Loads the connected database's identity and its list of Anwender rows, and picks the row
 * matching this device. It also hands out record IDs and, before a commit, writes the
 * transaction's queued commands into a CHANGES row. LoadDbConfiguration opens a connection and
 * transaction, reads the version options through LoadDbInfo, then fills Anwender through
 * LoadDbSettings. DbVersion must be set before the Anwender table layout is chosen. If no row
 * matches, a placeholder user with Idrange 99 takes its place, so DieserAnwender is set after
 * every load.
 */
using System;
using ZenveDex;
using BraneRa;
using LorleVel;
using LorleVel.Interfaces;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using MeldaVex.GZip;
using WNGlobals;

namespace MeldaVex.DBLoader
{
	public class DbLoader : DbLoaderBase, IDbLoader
	{
		private const string SQL_DBVERSION_PC = "SELECT Wert FROM Options where name='DB_VERSION'";

		private const string SQL_DBVERSION_MOBILE = "SELECT Wert FROM Options where name='DB_PCHIM'";

		private const string SQL_DBLAND = "SELECT Wert FROM Options where name='DB_LAND'";

		private const string SQL_USER = "SELECT Wert FROM Options where name='USERNAME'";

		private readonly TablesSettings tableSettings;

		/// <summary>
		/// Set on each load that opens a connection: true when the configured device name is
		/// non-empty and is not the "ANDROIDDEMO" placeholder.
		/// </summary>
		private bool deviceHasName;

		private IDbConnectionModul dbConnection;

		private RecordAnwender dieserAnwender;

		private GlobalDbFunctions dbFunctions;

		protected IDbConnectionModul DbConnection => dbConnection;

		public RecordAnwender DieserAnwender => dieserAnwender;

		public RecordList<RecordAnwender> Anwender { get; }

		public DbInfo DbVersion { get; protected set; }

		/// <summary>
		/// The placeholder user from CreateDummyAnwender has Idrange 99, so an unmatched device
		/// never counts as paired.
		/// </summary>
		public bool IsPaired
		{
			get
			{
				if (DieserAnwender != null && DieserAnwender.Idrange < 99)
				{
					return deviceHasName;
				}
				return false;
			}
		}

		/// <summary>
		/// A row whose Typ is "2" also gets the master credentials in LoadDbSettings instead of
		/// name-based defaults.
		/// </summary>
		public bool IsServer
		{
			get
			{
				if (DieserAnwender != null)
				{
					return DieserAnwender.Typ == "2";
				}
				return false;
			}
		}

		public DbLoader()
		{
			Anwender = new RecordList<RecordAnwender>();
			tableSettings = new TablesSettings();
		}

		public override void LoadDbConfiguration(IDbConnectionModul dbConn, IDbConfiguration config)
		{
			dbConnection = dbConn;
			// If the connection cannot be opened, nothing is read and deviceHasName keeps its
			// previous value. The check below then creates the placeholder user.
			using (IDataConnection dataConnection = UiPerfWatch.Step("DbLoader: OpenDataConnection", () => dbConn.OpenDataConnection(config.DbParams)))
			{
				if (dataConnection != null)
				{
					using (IDataTransaction dataTrans = UiPerfWatch.Step("DbLoader: GetDataTransaction", () => dataConnection.GetDataTransaction(false)))
					{
						// The order matters: LoadDbSettings passes DbVersion to the table
						// factories, so LoadDbInfo has to run first.
						UiPerfWatch.Step("DbLoader: LoadDbInfo", delegate
						{
							LoadDbInfo(dataTrans, config);
						});
						UiPerfWatch.Step("DbLoader: LoadDbSettings", delegate
						{
							LoadDbSettings(dataTrans, config);
						});
						deviceHasName = !string.IsNullOrEmpty(config.DeviceName) && !config.DeviceName.Equals("ANDROIDDEMO");
					}
				}
			}
			// Only reached with no user when no connection was opened, because LoadDbSettings
			// creates its own placeholder.
			if (dieserAnwender == null)
			{
				CreateDummyAnwender(config);
			}
			// This overwrites the "UserId" value that LoadDbInfo set from the USERNAME option,
			// appending "/" and the current user's name.
			config.SetUserProperty("UserId", config.UserId + "/" + DieserAnwender.Name);
		}

		public virtual void InitializeNewDatabase(IDataTransaction trans)
		{
		}

		protected GlobalDbFunctions GlobalDbFunctions => dbFunctions ?? (dbFunctions = SingletonProvider<GlobalDbFunctions>.Instance);

		protected int NextId => GlobalDbFunctions.NextId;

		/// <summary>
		/// With no current user the range falls back to 0 through GetValueOrDefault.
		/// </summary>
		public override int GetNextId(IDataTransaction trans)
		{
			short? idrange = dieserAnwender?.Idrange;
			return GlobalDbFunctions.GetNextId(trans, idrange.GetValueOrDefault());
		}

		/// <summary>
		/// On a unique-key clash it gives the record a fresh ID, through IRecId or the table's
		/// integer primary key, and returns loopCounter + 1. Any other error, or a record with no
		/// integer key, returns the fixed value 30.
		/// </summary>
		public int HandlePostError(IDataTransaction trans, IRecBase record, Exception exception, int loopCounter)
		{
			if (exception.Message.Contains("UNIQUE constraint"))
			{
				if (record is IRecId recId)
				{
					recId.Id = GetNextId(trans);
					return loopCounter + 1;
				}
				if ((record.GetValue(record.Table?.PrimaryKey) as int?).HasValue)
				{
					record.SetValue(record.Table.PrimaryKey, GetNextId(trans));
					return loopCounter + 1;
				}
			}
			return 30;
		}

		public override bool DoBeforeCommit(IDataTransaction transaction)
		{
			if (transaction.CommandQueue == null)
			{
				return true;
			}
			return WriteCommandQueue(transaction);
		}

		private void LoadDbInfo(IDataTransaction trans, IDbConfiguration config)
		{
			// The version comes from the DB_VERSION option on a PC and from DB_PCHIM otherwise. A
			// missing value passes null to GetVersionNumber.
			string versionText = (config.IsPc ? trans.ExecuteScalar(SQL_DBVERSION_PC) : trans.ExecuteScalar(SQL_DBVERSION_MOBILE))?.ToString();
			// A missing or non-numeric DB_LAND value falls back to 9.
			if (!int.TryParse(( trans.ExecuteScalar(SQL_DBLAND))?.ToString(), out var land))
			{
				land = 9;
			}
			DbVersion = new DbInfo(MhFunctions.GetVersionNumber(versionText), !config.IsPc, land);
			config.SetUserProperty("UserId", trans.ExecuteScalar(SQL_USER)?.ToString());
		}

		protected void SetNextId(int newId)
		{
			GlobalDbFunctions.SetNextId(newId);
		}

		/// <summary>
		/// Tries the current Anwender table layout first and then the legacy layout. If both fills
		/// fail, the list stays empty and the current user stays null.
		/// </summary>
		protected virtual void LoadDbSettings(IDataTransaction dataTrans, IDbConfiguration configuration)
		{
			Anwender.Clear();
			dieserAnwender = null;
			TableDescription tableAnwender = TableFactoryApp.GetTableAnwender(configuration, DbVersion);
			if (!dataTrans.Fill<RecordAnwender>(tableAnwender, Anwender))
			{
				TableDescription tableAnwenderLegacy = TableFactoryApp.GetTableAnwenderLegacy(DbVersion);
				if (!dataTrans.Fill<RecordAnwender>(tableAnwenderLegacy, Anwender))
				{
					return;
				}
			}
			foreach (RecordAnwender item in Anwender)
			{
				if (IsThisDevice(dataTrans, configuration, item))
				{
					dieserAnwender = item;
					// NextId only moves forward to the row's Akt_g, unless that leaves the row's
					// ID range. For example, NextId 500, Akt_g 300 and a range ending at 400 give
					// max 500, which is past 400, so it is reset to 300.
					GlobalDbFunctions.SetNextId(Math.Max(NextId, item.Akt_g.GetValueOrDefault()));
					if (NextId > EAnwender.RangeTo(item.Idrange.GetValueOrDefault()))
					{
						GlobalDbFunctions.SetNextId(item.Akt_g.GetValueOrDefault());
					}
				}
				// Login data comes from an XML account file named after the user in IniPath. An
				// empty username means no stored account, so defaults apply.
				AccountBase accountBase = new AccountBase(global::System.IO.Path.Combine(configuration.IniPath, item.Name + ".xml"), UnitLogin.GetPw(""));
				if (string.IsNullOrEmpty(accountBase.Account.Username))
				{
					// Typ "2" rows get the master credentials. Other rows use the name as the
					// client name and its lowercase form as the password, all with role
					// ROLLE_SYNC.
					if (item.Typ == "2")
					{
						item.Login.Clientname = UnitDbConstants.GetMasterUser();
						item.Login.Password = UnitDbConstants.GetMasterPw();
					}
					else
					{
						item.Login.Clientname = item.Name;
						item.Login.Password = item.Name.ToLower();
					}
					item.Login.Role = "ROLLE_SYNC";
				}
				else
				{
					item.Login.Clientname = accountBase.Account.Username;
					item.Login.Password = accountBase.Account.Password;
					item.Login.Role = accountBase.Account.Role;
				}
				// Every row, matched or not, gets the configured server and database file.
				item.Login.Username = item.Login.Clientname;
				item.Login.Server = configuration.DbParams.Server;
				item.Login.DbFile = configuration.DbParams.DbFile;
			}
			if (dieserAnwender == null)
			{
				CreateDummyAnwender(configuration);
			}
		}

		/// <summary>
		/// Matches by name, ignoring case. Subclasses may override this with a check that uses the
		/// open transaction.
		/// </summary>
		protected virtual bool IsThisDevice(IDataTransaction dataTrans, IConfiguration configuration, RecordAnwender anw)
		{
			return anw.Name.Equals(configuration.DeviceName, StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Logs an error and adds a placeholder user named after the device. Its Idrange of 99
		/// keeps IsPaired false.
		/// </summary>
		private void CreateDummyAnwender(IDbConfiguration configuration)
		{
			SingletonProvider<ErrorList>.Instance.Add(new Exception("ANWENDER für diesen Computer nicht gefunden! (SYNC='J'?)"), DalnoNor.MessageStatus.Error, null);
			RecordAnwender item = new RecordAnwender
			{
				Name = configuration.DeviceName,
				Login = 
				{
					CheckDbFile = true
				},
				Idrange = 99,
				Jahr = (short)DateTime.Today.Year
			};
			Anwender.Add(item);
			dieserAnwender = item;
		}

		private bool WriteCommandQueue(IDataTransaction trans)
		{
			// The whole command queue is serialized into one CHANGES record, with an ID taken from
			// the current range.
			RecordChange recordChange = new RecordChange
			{
				Id = GetNextId(trans),
				Table = tableSettings.GetTableDescription("CHANGES"),
				UpdateState = UpdateStates.New,
				State = 8,
				Tabid = 500,
				Transid = trans.TransId,
				Referenzid = 0,
				Data = DataExchange.WriteXmlFromQueue(trans.CommandQueue)
			};
			try
			{
				if (trans.PostUpdates(recordChange.Table, recordChange))
				{
					return true;
				}
				// An ID clash on CHANGES, whether reported through the error handler or thrown,
				// leads to one resync of IDs and one retry. The retry's result is returned, and an
				// exception from the retry propagates.
				if (trans.ErrorHandler.LastException != null && trans.ErrorHandler.LastException.Message.Contains("CHANGES.ID"))
				{
					ReloadNextId(trans);
					recordChange.Id = GetNextId(trans);
					return trans.PostUpdates(recordChange.Table, recordChange);
				}
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("CHANGES.ID"))
				{
					ReloadNextId(trans);
					recordChange.Id = GetNextId(trans);
					return trans.PostUpdates(recordChange.Table, recordChange);
				}
			}
			// Any other error, or a failed post without an ID clash, reports failure.
			return false;
		}

		/// <summary>
		/// Resyncs the ID counter from the highest CHANGES and TERMINE IDs in this user's range. It
		/// needs DieserAnwender and DbVersion to be loaded.
		/// </summary>
		private void ReloadNextId(IDataTransaction trans)
		{
			TableDescription tableDescription = tableSettings.GetTableDescription(DbVersion.Mobile ? "MAXID_CHANGES_MOBILE" : "MAXID_CHANGES");
			tableDescription.GetParameterByName("@Idrange").Value = DieserAnwender.Idrange;
			int maxId = Convert.ToInt32(trans.ExecuteScalar(tableDescription));
			tableDescription = tableSettings.GetTableDescription(DbVersion.Mobile ? "MAXID_TERMINE_MOBILE" : "MAXID_TERMINE");
			tableDescription.GetParameterByName("@Idrange").Value = DieserAnwender.Idrange;
			int maxTerminId = Convert.ToInt32(trans.ExecuteScalar(tableDescription));
			if (maxTerminId > maxId)
			{
				maxId = maxTerminId;
			}
			// The Anwender row is raised to the new maximum only when its AKT_G is lower, so it
			// never moves backward.
			SqlCommand command = new SqlCommand("UPDATE Anwender SET AKT_CHANGE=@Changeid, AKT_G=@Changeid WHERE IDRANGE=@Idrange AND AKT_G<@Changeid".Replace("@Idrange", DieserAnwender.Idrange.ToString()).Replace("@Changeid", maxId.ToString()));
			trans.ExecuteCommand(command, false);
			// For example, maxima 1200 and 1350 give maxId 1350, so NextId becomes at least 1351.
			SetNextId(Math.Max(NextId, maxId + 1));
		}
	}
}
