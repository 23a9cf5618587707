/*
 * Base for data modules that react to controller notifications. The constructor subscribes to the
 * controller's OnNotifyChange, and the handler sends change ids 3001 and 313 to ReloadTables and
 * 3002 to SystemTableChanged, which subclasses override. InvokeDataChange raises the module's own
 * OnDataChange and then passes the same id and parameter to the controller. Dispose unsubscribes
 * from the controller.
 */
using System;
using LorleVel;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
    public class DataModulBase : DbConnectionBase, IDisposable
    {
        public DataModulBase(DbController cont) : base(cont)
        {
            Ctrl.OnNotifyChange -= ControllerOnNotifyChange;//Sicherstellen, dass der Event Hook nur 1mal Vorhanden ist
            Ctrl.OnNotifyChange += ControllerOnNotifyChange;
        }

        public event DataChangeEventHandler OnDataChange;

        public virtual string GetTableName()
        {
            return "";
        }

        protected virtual void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {

            // Ids 3001 and 313 both lead to a full reload. For 3002, a Parameter that is null or
            // not parseable as a short is ignored.
            if (e.ChangeId == 3001)
                ReloadTables();

            if (e.ChangeId == 3002)
            {
                //Die ZielId ist in diesem Fall die TableId
                if (short.TryParse(e.Parameter?.ToString(), out var tableId))
                    SystemTableChanged(tableId);
            }

            if (e.ChangeId == 313)
                ReloadTables();
        }

        protected virtual void SystemTableChanged(short? tableId)
        {
            
        }

        protected virtual void ReloadTables()
        {

        }

        /// <summary>
        /// Local OnDataChange subscribers are notified first, then the controller receives the same
        /// change id and parameter.
        /// </summary>
        protected void InvokeDataChange(int changeId, object parameter)
        {
            OnDataChange?.Invoke(this, new DataChangeEventArgs(changeId, parameter));
            Ctrl.InvokeNotifyChange(changeId, parameter);
        }

        #region Dispose

        private bool disposed;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops. The finalizer path (disposing false)
        /// does not unsubscribe.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (Ctrl != null)
                        Ctrl.OnNotifyChange -= ControllerOnNotifyChange;
                }

                disposed = true;
            }
        }

        ~DataModulBase()
        {
            Dispose(false);
        }
        
        #endregion
    }
}
