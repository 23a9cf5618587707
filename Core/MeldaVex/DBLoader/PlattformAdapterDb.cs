/*
 * Base platform adapter that wires up the database layer. Initialize runs the base setup, then
 * creates the connection module and subscribes to its events. It then creates the loader and gives
 * it to the connection, before DevInfo loads the configuration. Subclasses must override both
 * factories, because the defaults return null.
 */
using System;
using LorleVel;
using LorleVel.Interfaces;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
	public abstract class PlattformAdapterDb : AbstractPlattformAdapter, IDbPlattformAdapter, IPlattformAdapter
	{
		private IDbLoader dbLoader;

		private IDbConnectionModul dbConn;

		private IDevInfo devInfo;

		protected IDbLoader DbLoader => dbLoader;

		public IDbConnectionModul DbConn => dbConn;

		public IDevInfo DevInfo => devInfo;

		public new IDbConfiguration Configuration => base.Configuration as IDbConfiguration;

		public override void Initialize()
		{
			base.Initialize();
			dbConn = CreateDbConnectionModul();
			DbConn.OnChangeDbFileRequest += DbConn_OnChangeDbFileRequest;
			DbConn.OnDatabaseFileChanged += DbConn_OnDatabaseFileChanged;
			dbLoader = CreateDbLoader();
			DbConn.SetDbLoader(DbLoader);
			devInfo = new DevInfo(Configuration, DbLoader);
			DevInfo.LoadConfiguration(DbConn);
		}

		/// <summary>
		/// After the database file is swapped, the configuration is reloaded before listeners are
		/// told.
		/// </summary>
		private void DbConn_OnDatabaseFileChanged(object sender, EventArgs e)
		{
			DevInfo?.LoadConfiguration(DbConn);
			InvokeNotifyChange(new ControllerBase.NotifyChangeEventArgs(3001, "Datenbank wurde getauscht"));
		}

		/// <summary>
		/// Listeners receive the request through the notification Parameter and may replace it. A
		/// returned ChangeDbFileRequestEventArgs supplies RetryChange back to the connection's
		/// event.
		/// </summary>
		private void DbConn_OnChangeDbFileRequest(object sender, ChangeDbFileRequestEventArgs e)
		{
			ControllerBase.NotifyChangeEventArgs value = new ControllerBase.NotifyChangeEventArgs(UnitTypeDefs.SRV_NOTIFYDBCHANGEREQUEST, e);
			InvokeNotifyChange(value);
			if (value.Parameter is ChangeDbFileRequestEventArgs changeDbFileRequestEventArgs)
			{
				e.RetryChange = changeDbFileRequestEventArgs.RetryChange;
			}
		}

		protected virtual IDbConnectionModul CreateDbConnectionModul()
		{
			return null;
		}

		protected virtual IDbLoader CreateDbLoader()
		{
			return null;
		}
	}
}
